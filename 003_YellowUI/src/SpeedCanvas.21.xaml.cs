/*
 * Keeps connector lines attached to canvas thumbs and finishes setting up a newly inserted
 * SpeedObj. updateParentArrowLine recomputes the start point of each arrow line whose parent is
 * the given thumb, and moves the start handle with it when that line is selected. createNewObj
 * styles the inserted object, subscribes to its events, and pairs it with its "_main" thumb in the
 * shared thumb collections. It then rebuilds the printable frame and gathers save data for the
 * object's type before calling functionForAddDocument. Report mode skips the size chrome, the
 * callback and the reset of the pending insert type.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using YellowLib;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Only the start end (X1, Y1) of a line is moved here, and only for lines whose
        /// parentObjectID equals the thumb's Name.
        /// </summary>
        private async Task updateParentArrowLine(Thumb thumb)
        {
            double left = Canvas.GetLeft(thumb);
            double top = Canvas.GetTop(thumb);
            double width = thumb.ActualWidth;
            double height = thumb.ActualHeight;

            foreach (ArrowLine line in arrowLines.Where(l => l.parentObjectID == thumb.Name))
            {
                // The quater picks the thumb side and point is the offset along that side. For
                // example, with left 100, top 50 and width 200, a Right connection with point 30
                // gives X1 = 300 and Y1 = 80.
                switch (line.parentConnectionPoint.quater)
                {
                    case Quater.Left:
                        line.X1 = left;
                        line.Y1 = top + line.parentConnectionPoint.point;
                        break;
                    case Quater.Right:
                        line.X1 = left + width;
                        line.Y1 = top + line.parentConnectionPoint.point;
                        break;
                    case Quater.Top:
                        line.X1 = left + line.parentConnectionPoint.point;
                        line.Y1 = top;
                        break;
                    case Quater.Bottom:
                        line.X1 = left + line.parentConnectionPoint.point;
                        line.Y1 = top + height;
                        break;
                }

                // The start handle is centred on the new start point, so it stays on the line
                // while the parent thumb moves.
                if (selectedArrowLine != null)
                {
                    if (selectedArrowLine.Name == line.Name)
                    {
                        Canvas.SetLeft(arrowStartHandle, line.X1 - arrowStartHandle.ActualWidth / 2d);
                        Canvas.SetTop(arrowStartHandle, line.Y1 - arrowEndHandle.ActualHeight / 2d);
                    }
                }
            }

            // Nothing is awaited for real, so the method completes synchronously.
            await Task.CompletedTask;
        }

        private async void createNewObj(object ins_data, RoutedEventArgs e)
        {
            SpeedObj inserted = ins_data as SpeedObj;
            inserted.SetDock(this);
            inserted.SetFills(repObjBackgroundColor);
            inserted.SetFont(repObjFont);
            inserted.SetFontType(repObjFont.type);
            // Thumb names pair up by suffix: an object named "Obj1_top" belongs to the thumb
            // "Obj1_main".
            if (memoSenseThumbName == inserted.Name.Replace("_top", "_main"))
            {
                MemoSense.Focus();
                refreshFocus();
            }
            inserted.ApplyFontSize(repObjFontSize);

            // In report mode the size chrome is not shown, and the object gets the report checkbox
            // instead.
            if (!IsReportMode) inserted.showSizeChrome();

            inserted.onElementClicked += new SpeedObj.clickedHandler(ObjElement_Clicked);
            inserted.doubleClick += Obj_doubleClick;
            inserted.columnShowHideChanged += Obj_columnShowHideChanged;
            inserted.EntityDataUpdated += Obj_EntityDataUpdated;

            if (IsReportMode)
            {
                inserted.setReportMode(ref reportCheckBox);
            }

            // First throws InvalidOperationException if SpeedList has no thumb with the matching
            // "_main" name.
            Thumb _thumb = SpeedList.Where(t => t.Name == inserted.Name.Replace("_top", "_main")).First();
            _thumbAndSpeedObj.Add(_thumb, inserted);
            _thumbCheckStates.Add(_thumb);
            // The printable frame is rebuilt from the updated check-state list, so the new thumb
            // must be added before this call.
            await CreatePrintableFrame(_thumbCheckStates);
            _thumbNodes.Add(inserted);
            // The pending insert type is applied before the save switch reads _insertedObjectType.
            // Outside report mode it is then reset to NoSave, so the next insertion does not
            // inherit it.
            inserted.SetInsertedObjectType(ins_insertedObjType);
            if (!IsReportMode)
            {
                ins_insertedObjType = SpeedObjType.NoSave;
            }

            // The callback runs only when one is set and the canvas is not in report mode.
            if (!(_callBack is null))
            {
                if (!IsReportMode)
                {
                    _callBack(ins_data, e);
                }
            }
            #region 객체 저장
            SpeedObjSaveData tempData = new SpeedObjSaveData();
            // Every case records the thumb id and the thumb's current canvas position and actual
            // size. Memo adds the description's saved text, Entity adds its entity info, and Photo
            // adds the image bytes. Each case also applies the shared background colour.
            switch (inserted._insertedObjectType)
            {
                case SpeedObjType.Memo:
                    tempData.objType = SpeedObjType.Memo;
                    tempData.ThumbId = _thumb.Name;
                    tempData.Location = new System.Windows.Point() { X = Canvas.GetLeft(_thumb), Y = Canvas.GetTop(_thumb) };
                    tempData.Size = new System.Windows.Size() { Width = _thumb.ActualWidth, Height = _thumb.ActualHeight };
                    tempData.memo = ((objects.ucDescription)inserted.InsertedObject).save();
                    ((objects.ucDescription)inserted.InsertedObject).SetFills(repObjBackgroundColor);
                    break;
                case SpeedObjType.Entity:
                    {
                        SpeedCsl.WriteLine("Entity 저장 시작");
                        tempData.objType = SpeedObjType.Entity;
                        tempData.ThumbId = _thumb.Name;
                        tempData.Location = new System.Windows.Point() { X = Canvas.GetLeft(_thumb), Y = Canvas.GetTop(_thumb) };
                        tempData.Size = new System.Windows.Size() { Width = _thumb.ActualWidth, Height = _thumb.ActualHeight };
                        objects.ucEntity entity = (objects.ucEntity)inserted.InsertedObject;
                        tempData.Entity = entity.GetEntityInfo();
                        entity.SetFills(repObjBackgroundColor);
                        // The current grid selection group is stored in gridObjSelection and
                        // applied to the new entity.
                        gridObjSelection = saveGridSelectionGroup();
                        entity.ApplyGridSelection(gridObjSelection);
                        SpeedCsl.WriteLine("Entity 저장 끝");
                        break;
                    }
                case SpeedObjType.Photo:
                    tempData.objType = SpeedObjType.Photo;
                    tempData.ThumbId = _thumb.Name;
                    tempData.Location = new System.Windows.Point() { X = Canvas.GetLeft(_thumb), Y = Canvas.GetTop(_thumb) };
                    tempData.Size = new System.Windows.Size() { Width = _thumb.ActualWidth, Height = _thumb.ActualHeight };
                    objects.ucPhoto photo = (objects.ucPhoto)inserted.InsertedObject;
                    photo.SetFills(repObjBackgroundColor);
                    tempData.Bytes = photo.GetImageBytes();
                    break;
                case SpeedObjType.Shape:
                    tempData.ThumbId = _thumb.Name;
                    tempData.Location = new System.Windows.Point() { X = Canvas.GetLeft(_thumb), Y = Canvas.GetTop(_thumb) };
                    tempData.Size = new System.Windows.Size() { Width = _thumb.ActualWidth, Height = _thumb.ActualHeight };
                    ((objects.ucGroupbox)inserted.InsertedObject).SetFills(repObjBackgroundColor);
                    break;
            }
            #region 객체 삽입에 대한 사건들 매듭 (정리)
            // Runs once the object is fully registered and its save data is built.
            functionForAddDocument();
            #endregion
            #endregion
        }
    }
}
