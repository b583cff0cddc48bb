/*
 * A DocumentHost that sits in a canvas thumb's template and wraps one inner control in a Border
 * that serves as selection chrome. InsertObject creates the inner control for a SpeedObjType and
 * puts it in the border. ApplySaveData then pushes saved data into whichever control was created,
 * so it has an effect only after InsertObject. The many alias properties resolve to the same
 * templated-parent thumb or the same inner control. Left presses and double clicks on the host are
 * passed on as onElementClicked and doubleClick.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using YellowLib;
using YellowUI.objects;

namespace YellowUI
{
    // Box template of a canvas thumb: hosts one ucEntity, ucDescription, ucPhoto, ucGroupbox or ucProjectInformation and its size chrome.
    public partial class SpeedObj : DocumentHost
    {
        public delegate void clickedHandler(object sender, EventArgs e);
        public delegate void progressUpdatedHandler(int max, int value);

        public event clickedHandler onElementClicked;
        public event EventHandler doubleClick;
        public event EventHandler columnShowHideChanged;
        public event MouseButtonEventHandler EntityDataUpdated;
        public event progressUpdatedHandler progressUpdated;

        /// <summary>
        /// The border is 2 px wide even when hidden (transparent), so showing the chrome colours it
        /// without shifting the content.
        /// </summary>
        readonly Border _chrome = new Border { BorderThickness = new Thickness(2), BorderBrush = Brushes.Transparent };

        public SpeedObj()
        {
            // The border is the host's content from the start; the inner control only goes into it
            // in InsertObject.
            Content = _chrome;
            // Forwards left presses that reach the host; a press that an inner control marks
            // handled does not raise onElementClicked.
            MouseLeftButtonDown += (s, e) => onElementClicked?.Invoke(this, e);
            MouseDoubleClick += (s, e) => doubleClick?.Invoke(this, e);
        }

        public UserControl InsertedObject { get; internal set; }
        public SpeedObjType _insertedObjectType { get; private set; }
        public SpeedObjType ObjType => _insertedObjectType;
        // the id relation lines and comment arrows use: the name of the box's thumb
        public string ID => ParentThumb?.Name ?? Name;
        /// <summary>
        /// TemplatedParent is set only when this object is built by a Thumb's template; otherwise
        /// it is null, and ID falls back to the object's own Name.
        /// </summary>
        public Thumb ParentThumb => TemplatedParent as Thumb;
        public Thumb tThumb => ParentThumb;
        public Thumb _Thumb => ParentThumb;
        public Thumb Thumb => ParentThumb;
        public string Id => ID;
        public UserControl MyControl => InsertedObject;
        public DocumentHost _DocumentHost => this;
        public override object GetSpeedObject() => InsertedObject;
        public object getObjectType() => InsertedObject;

        // Creates the inner control for the object type once; later calls keep the first one.
        public UserControl InsertObject(SpeedObjType type, SpeedCanvas canvas)
        {
            if (InsertedObject != null) return InsertedObject;
            _insertedObjectType = type;
            switch (type)
            {
                // ucEntity gets the canvas in its constructor; Memo, Photo, GroupBox and
                // Projectinformation get it through a setter; ucList and unknown types get none,
                // and unknown types get an empty UserControl.
                case SpeedObjType.Entity: InsertedObject = new ucEntity(canvas); break;
                case SpeedObjType.Memo: var d = new ucDescription(); d.setCanvas(canvas); InsertedObject = d; break;
                case SpeedObjType.Photo: var p = new ucPhoto(); p.SetCanvas(canvas); InsertedObject = p; break;
                case SpeedObjType.GroupBox: var g = new ucGroupbox(); g.SetCanvas(canvas); InsertedObject = g; break;
                case SpeedObjType.Projectinformation: var i = new ucProjectInformation(); i.SetCanvas(canvas); InsertedObject = i; break;
                case SpeedObjType.List: InsertedObject = new ucList(); break;
                default: InsertedObject = new UserControl(); break;
            }
            // an entity box is named after its thumb: the canvas finds it, its lines and its saved data by that name
            if (InsertedObject is ucEntity u && ParentThumb != null) { u.Name = ParentThumb.Name; u._EntityInfo.ObjectName = ParentThumb.Name; }
            // Placing the control in the chrome border is what puts it on screen; until then the
            // border is empty.
            _chrome.Child = InsertedObject;
            return InsertedObject;
        }

        // Puts a saved object's data into the inner control.
        public void ApplySaveData(SpeedObjSaveData data)
        {
            // The switch matches on the runtime type: a null InsertedObject, a ucList or a plain
            // UserControl matches no case, and the data is ignored.
            switch (InsertedObject)
            {
                // The task returned by the entity's load is discarded, not awaited, so this method
                // returns without waiting on it.
                case ucEntity u: _ = u.ApplySaveData(data); break;
                case ucDescription d: d.Decode(data); break;
                case ucPhoto p: p.restoreSavedData(data); break;
                // A group box takes only its background colour, and only when one was saved.
                case ucGroupbox g: if (data.groupBoxBackgroundColor != null) g.setBackGround(data.groupBoxBackgroundColor, true); break;
                case ucProjectInformation i: i.restoreSavedData(data); break;
            }
        }

        /// <summary>
        /// The work is done synchronously; the returned task has already completed.
        /// </summary>
        public Task ApplySaveDataAsync(SpeedObjSaveData data)
        {
            ApplySaveData(data);
            return Task.CompletedTask;
        }

        /// <summary>
        /// A new brush is built on each call, so the colour last set by SetTheme is used.
        /// </summary>
        public void showSizeChrome() => _chrome.BorderBrush = new SolidColorBrush(_chromeColor);
        public void hideSizeChrome() => _chrome.BorderBrush = Brushes.Transparent;

        /// <summary>
        /// SetTheme changes only this stored colour; chrome that is already showing keeps its old
        /// brush until showSizeChrome runs again.
        /// </summary>
        Color _chromeColor = Colors.DodgerBlue;
        public void SetTheme(Theme theme) => _chromeColor = theme.ChromeStroke;

    }
}
