/*
 * Rebuilds saved canvas objects as draggable WPF Thumb controls and links them to the canvas's
 * shared state. Each of the three loaders takes a SpeedObjSaveData record and names and sizes a
 * Thumb from it. It then registers the Thumb in _thumbTable, makes it the selected thumb, and
 * gives it a control template whose only element is a SpeedObj carrying a derived name and the
 * canvas's click and load handlers. The loaders differ in what follows: progress reporting through
 * worker1, a delayed PreventMouseDown(false) call on the UI thread, or console tracing.
 * postSpeedObjectSetDescription later finds a loaded object by thumb name in speedObjList and
 * hands the canvas to its description or group-box control, and FindVisualChild does a depth-first
 * search of the visual tree.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using YellowLib;
using YellowUI.objects;
using static System.Net.WebRequestMethods;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// 로딩
        /// </summary>
        private string addSpeedObjForNewPost(SpeedObjSaveData e, int m = 0)
        {
            string objType = string.Empty;

            Thumb myThumb = new Thumb();
            string thumbId = string.Empty;
            Point p = new Point(0,0);
            // Every known object type gets the same treatment: the Thumb takes ThumbId as its name
            // and the saved size, and the template element name is derived from ThumbId. For an
            // unmatched type, Name and thumbId keep their initial values, and those values are
            // used for registration and the template below.
            switch (e.objType)
            {
                case SpeedObjType.image:
                    // Only the image case is wrapped, so an exception here, for example from a
                    // ThumbId that WPF rejects as a Name, leaves the remaining fields unset and
                    // loading continues. In the other cases the same exception leaves the method.
                    try
                    {
                        myThumb.Name = e.ThumbId;
                        myThumb.Width = e.Size.Width;
                        myThumb.Height = e.Size.Height;
                        // String.Replace changes every occurrence, so a ThumbId of "orig3" gives
                        // the element name "Obj3", while the Thumb itself keeps "orig3".
                        thumbId = e.ThumbId.Replace("orig", "Obj");

                        p = e.Location;
                    }
                    catch (Exception ex)
                    {
                    }
                    break;
                case SpeedObjType.sticker:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                case SpeedObjType.signatureImage:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                case SpeedObjType.signature:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                case SpeedObjType.description:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                default:
                    break;
            }

            // The table is keyed by the Thumb's name, which is also the value this method returns,
            // so callers can look the Thumb up again with it.
            _thumbTable[myThumb.Name] = myThumb;
            // The newly loaded object becomes the current selection, so after a series of loads
            // the last one added stays selected.
            selectedThumb = myThumb;

            // Each Thumb gets its own template, so the SpeedObj it produces carries that Thumb's
            // derived name and its own handler registrations.
            ControlTemplate t = new ControlTemplate();
            FrameworkElementFactory f = new FrameworkElementFactory(typeof(SpeedObj));
            f.Name = thumbId;
            // Pumping the dispatcher is skipped during bulk loading, so many objects can be
            // created without waiting for a render pass after each one.
            if (!this.isBulkLoading)
            {
                // Dispatcher.Invoke runs synchronously at Render priority, so EmptyDelegate
                // has finished before the template is built below.
                var o = myThumb.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
            }
            // The factory's Name and the generated element's NameProperty are both set to the
            // derived name, so the SpeedObj can be found by that name inside the Thumb's template.
            f.SetValue(FrameworkElement.NameProperty, thumbId);
            // These handlers are attached to each SpeedObj the template creates, not to the Thumb,
            // so clicks on the content reach Sobj_MouseLeftButtonDown.
            f.AddHandler(FrameworkElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Sobj_MouseLeftButtonDown));
            // SpeedObjectLoaded2 runs only once the generated SpeedObj is loaded into the visual
            // tree, after this method has already returned.
            f.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(SpeedObjectLoaded2));
            t.VisualTree = f;
            myThumb.Template = t;


            // RotateTransform를 사용하여 ThumbTest 객체를 회전
            RotateTransform rotateTransform = new RotateTransform();
            // The transform starts at zero degrees, and its origin sits at the centre, so any
            // later change to Angle rotates the object about its middle rather than its top-left
            // corner.
            rotateTransform.Angle = 0;
            myThumb.RenderTransform = rotateTransform;
            myThumb.RenderTransformOrigin = new Point(0.5, 0.5);


            // Thumb 컨트롤의 마우스 이동 이벤트 처리
            myThumb.DragStarted += new DragStartedEventHandler(Thumb_DragStarted);
            myThumb.DragDelta += new DragDeltaEventHandler(Thumb_DragDelta);

            myThumb.MouseEnter += new MouseEventHandler(Thumb_MouseEnter);
            myThumb.MouseLeave += new MouseEventHandler(Thumb_MouseLeave);
            myThumb.MouseRightButtonDown += Thumb_MouseRightButtonDown;
            myThumb.PreviewMouseLeftButtonDown += Thumb_PreviewMouseLeftButtonDown;
            myThumb.PreviewMouseUp += Thumb_PreviewMouseUp;
            myThumb.MouseLeftButtonDown += Thumb_MouseLeftButtonDown;
            // An empty delegate invoked synchronously at Render priority lets pending dispatcher
            // work at that priority or above run before progress is reported. This happens even
            // during bulk loading.
            this.Dispatcher.Invoke(DispatcherPriority.Render, new Action(delegate { }));
       
            // 외부로 Progress 상태를 보낸다.
            try
            {
                // m, which defaults to 0, is passed through as the progress value, and any
                // exception from reporting is ignored so that a failed report never stops the
                // load.
                this.worker1.ReportProgress(m);
            }
            catch
            {
            }

            // 1000ms 이후 실행
            Task task = Task.Delay(1000).ContinueWith(prev =>
            {
                // TaskScheduler.FromCurrentSynchronizationContext needs a synchronization context
                // on the calling thread, and it runs this continuation back on that thread, so
                // PreventMouseDown is called on the UI thread about one second after each load.
                this.PreventMouseDown(false);
            }, TaskScheduler.FromCurrentSynchronizationContext());

            // The Thumb's name is returned: ThumbId for any known type.
            return myThumb.Name;
        }

        /// <summary>
        /// 최초 로딩
        /// </summary>
        private string addSpeedObjForParticipants(SpeedObjSaveData e, int m = 0)
        {
            string objType = string.Empty;
            Thumb myThumb = new Thumb();
            string thumbId = string.Empty;
            Point p = new Point(0, 0);
            // Builds the Thumb exactly as addSpeedObjForNewPost does, but this variant reports no
            // progress through worker1.
            switch (e.objType)
            {
                case SpeedObjType.image:
                    try
                    {
                        myThumb.Name = e.ThumbId;
                        myThumb.Width = e.Size.Width;
                        myThumb.Height = e.Size.Height;
                        thumbId = e.ThumbId.Replace("orig", "Obj");

                        p = e.Location;
                    }
                    catch (Exception ex)
                    {
                    }
                    break;
                case SpeedObjType.sticker:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                case SpeedObjType.signatureImage:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                case SpeedObjType.signature:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                case SpeedObjType.description:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                default:
                    break;
            }
            
            // Registration and selection follow the same rules as in addSpeedObjForNewPost.
            _thumbTable[myThumb.Name] = myThumb;
            selectedThumb = myThumb;

            // These console lines only trace how far template construction has got.
            System.Console.WriteLine("addSpeedObjForParticipants template start");
            ControlTemplate t = new ControlTemplate();
            FrameworkElementFactory f = new FrameworkElementFactory(typeof(SpeedObj));
            f.Name = thumbId;
            // As in addSpeedObjForNewPost, the dispatcher is only pumped here when not bulk
            // loading.
            if (!this.isBulkLoading)
            {
                var o = myThumb.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
            }
            System.Console.WriteLine("addSpeedObjForParticipants template end");
            f.SetValue(FrameworkElement.NameProperty, thumbId);
            f.AddHandler(FrameworkElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Sobj_MouseLeftButtonDown));
            f.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(SpeedObjectLoaded2));
            System.Console.WriteLine("addSpeedObjForParticipants template 2end");

            t.VisualTree = f;
            myThumb.Template = t;


            // RotateTransform를 사용하여 ThumbTest 객체를 회전
            RotateTransform rotateTransform = new RotateTransform();
            rotateTransform.Angle = 0;
            myThumb.RenderTransform = rotateTransform;
            myThumb.RenderTransformOrigin = new Point(0.5, 0.5);


            // Thumb 컨트롤의 마우스 이동 이벤트 처리
            myThumb.DragStarted += new DragStartedEventHandler(Thumb_DragStarted);
            myThumb.DragDelta += new DragDeltaEventHandler(Thumb_DragDelta);

            myThumb.MouseEnter += new MouseEventHandler(Thumb_MouseEnter);
            myThumb.MouseLeave += new MouseEventHandler(Thumb_MouseLeave);
            myThumb.MouseRightButtonDown += Thumb_MouseRightButtonDown;
            myThumb.PreviewMouseLeftButtonDown += Thumb_PreviewMouseLeftButtonDown;
            myThumb.PreviewMouseUp += Thumb_PreviewMouseUp;
            System.Console.WriteLine("addSpeedObjForParticipants template 3end");

            myThumb.MouseLeftButtonDown += Thumb_MouseLeftButtonDown;
            // The dispatcher is pumped again after the handlers are wired, so that work queued at
            // Render priority or above can run before the delayed re-enable is scheduled.
            var o2 = this.Dispatcher.Invoke(DispatcherPriority.Render, new Action(delegate { }));

            // 1000ms 이후 실행
            Task task = Task.Delay(1000).ContinueWith(prev =>
            {
                // Every call schedules its own re-enable, so when several objects load in a row,
                // PreventMouseDown(false) runs about one second after each of them.
                this.PreventMouseDown(false);
            }, TaskScheduler.FromCurrentSynchronizationContext());

            // Returns the Thumb's name so the caller can use it as the _thumbTable key.
            return myThumb.Name;
        }

        public int getSpeedObjListCount()
        {
            // Counts the entries in speedObjList, which postSpeedObjectSetDescription searches by
            // thumb name.
            return this.speedObjList.Count;
        }
        /// <summary>
        /// 로딩
        /// </summary>
        private string addSpeedObj(SpeedObjSaveData e, int m = 0)
        {

            string objType = string.Empty;

            Thumb myThumb = new Thumb();
            string thumbId = string.Empty;
            Point p = new Point(0, 0);
            // Same construction as the other loaders; this one reports progress but schedules no
            // delayed PreventMouseDown call.
            switch (e.objType)
            {
                case SpeedObjType.image:
                    try
                    {
                        myThumb.Name = e.ThumbId;
                        myThumb.Width = e.Size.Width;
                        myThumb.Height = e.Size.Height;
                        thumbId = e.ThumbId.Replace("orig", "Obj");

                        p = e.Location;
                    }
                    catch (Exception ex)
                    {
                    }
                    break;
                case SpeedObjType.sticker:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                case SpeedObjType.signatureImage:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                case SpeedObjType.signature:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                case SpeedObjType.description:
                    myThumb.Name = e.ThumbId;
                    myThumb.Width = e.Size.Width;
                    myThumb.Height = e.Size.Height;
                    thumbId = e.ThumbId.Replace("orig", "Obj");

                    p = e.Location;
                    break;
                default:
                    break;
            }

            _thumbTable[myThumb.Name] = myThumb;
            selectedThumb = myThumb;

            ControlTemplate t = new ControlTemplate();
            FrameworkElementFactory f = new FrameworkElementFactory(typeof(SpeedObj));
            f.Name = thumbId;
            // The dispatcher is skipped during bulk loading, as in the other loaders.
            if (!this.isBulkLoading)
            {
                var o = myThumb.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
            }
            f.SetValue(FrameworkElement.NameProperty, thumbId);
            f.AddHandler(FrameworkElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Sobj_MouseLeftButtonDown));
            f.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(SpeedObjectLoaded2));
            t.VisualTree = f;
            myThumb.Template = t;


            // RotateTransform를 사용하여 ThumbTest 객체를 회전
            RotateTransform rotateTransform = new RotateTransform();
            rotateTransform.Angle = 0;
            myThumb.RenderTransform = rotateTransform;
            myThumb.RenderTransformOrigin = new Point(0.5, 0.5);


            // Thumb 컨트롤의 마우스 이동 이벤트 처리
            myThumb.DragStarted += new DragStartedEventHandler(Thumb_DragStarted);
            myThumb.DragDelta += new DragDeltaEventHandler(Thumb_DragDelta);

            myThumb.MouseEnter += new MouseEventHandler(Thumb_MouseEnter);
            myThumb.MouseLeave += new MouseEventHandler(Thumb_MouseLeave);
            myThumb.MouseRightButtonDown += Thumb_MouseRightButtonDown;
            myThumb.PreviewMouseLeftButtonDown += Thumb_PreviewMouseLeftButtonDown;
            myThumb.PreviewMouseUp += Thumb_PreviewMouseUp;
            myThumb.MouseLeftButtonDown += Thumb_MouseLeftButtonDown;
            var o2 = this.Dispatcher.Invoke(DispatcherPriority.Render, new Action(delegate { }));

            // 외부로 Progress 상태를 보낸다.
            try
            {
                // As in addSpeedObjForNewPost, the progress value is m, and a failing report is
                // ignored.
                this.worker1.ReportProgress(m);
            }
            catch
            {
            }

            // Only a trace message: no completion action runs here.
            SpeedCsl.WriteLine("addSpeedObj completeAction start");

            // Returns the name under which the Thumb was stored in _thumbTable.
            return myThumb.Name;
        }

        /// <summary>
        /// 설명을 설명스피드오브젝트의 박스에 설치
        /// </summary>
        private void postSpeedObjectSetDescription(SpeedObjSaveData e, Thumb m)
        {
            SpeedCsl.WriteLine("TestPage4.xaml.cs postSpeedObjectSetDescription start!");

            // 설명 라벨에 설명을 추가한다
            string oid = string.Empty;
            // Any failure during lookup or setup, including a null result from getObjectType, is
            // caught and shown to the user in a message box rather than thrown.
            try
            {
                // A matching entry is one whose DataContext is a MySpeedObject with the same
                // thumbId as the Thumb's name. If none matches, nothing is done.
                if (this.speedObjList.Where(x => x.DataContext is MySpeedObject &&
                                                ((MySpeedObject)x.DataContext).thumbId == m.Name).Count() > 0)
                {
                    // When several entries share the thumbId, only the first in list order is set
                    // up.
                    object obj = this.speedObjList
                        .Where(x => x.DataContext is MySpeedObject &&
                                                ((MySpeedObject)x.DataContext).thumbId == m.Name)
                        .First().getObjectType();
                    // Comparing full type names only matches the exact class, so a subclass of
                    // ucDescription or ucGroupbox would fall through, and any other type is left
                    // alone.
                    string objTypeName = obj.GetType().ToString();
                    // A description box gets the canvas and the saved memo box background colour.
                    if (objTypeName == typeof(ucDescription).ToString())
                    {
                        SpeedCsl.WriteLine("TestPage4.xaml.cs postSpeedObjectSetDescription myThumb obj is ucDescription");
                        ucDescription ucd = obj as ucDescription;
                        ucd.setDescription(this);
                        ucd.OnUserBackgroundColorChanged(e.MemoBoxBackgroungColor);
                        SpeedCsl.WriteLine("TestPage4.xaml.cs postSpeedObjectSetDescription thumb name: ");
                    }
                    else if (objTypeName == typeof(ucGroupbox).ToString())
                    {
                        // A group box gets the canvas and the saved group box background colour.
                        // The extra false argument is passed as given to
                        // OnUserBackgroundColorChanged.
                        SpeedCsl.WriteLine("TestPage4.xaml.cs postSpeedObjectSetDescription myThumb obj is ucGroupbox");
                        ucGroupbox ucg = obj as ucGroupbox;
                        ucg.setDescription(this);
                        ucg.OnUserBackgroundColorChanged(e.groupBoxBackgroundColor, false);
                        SpeedCsl.WriteLine("TestPage4.xaml.cs postSpeedObjectSetDescription thumb name: ");
                    }
                }
            }
            catch (Exception ex)
            {
                // oid is never assigned in this method, so the message always ends with an empty
                // thumb value.
                MessageBox.Show("TestPage4.xaml.cs postSpeedObjectSetDescription 오류가 발생했습니다. 오류는"  + ex.Message + ", myThumb :" + oid);
            }
        }

        private T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            // Searches depth first: each child is tested before its own subtree, and a child's
            // whole subtree is searched before the next child.
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < childrenCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                // For example, if a parent's first child A contains a T and its second child B is
                // a T, the one inside A is returned, because A's subtree is searched before B is
                // tested.
                if (child is T foundChild)
                {
                    return foundChild;
                }

                // The recursion goes as deep as the visual tree does, and it stops at the first
                // match.
                T descendant = FindVisualChild<T>(child);
                if (descendant != null)
                {
                    return descendant;
                }
            }

            // Returns null when no descendant of type T exists, including when parent has no
            // children.
            return null;
        }
    }

}
