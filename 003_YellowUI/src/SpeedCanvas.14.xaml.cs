/*
 * Deletes the current selection from the speed canvas after a Yes/No prompt: selected thumbs, the
 * arrow lines, arrows and paired reference-line controls attached to them, a selected line
 * structure and the three-pressure pipe line. The method works on the canvas's shared collections
 * and removes each item both from its list and from _mainCanvas.Children so the two stay in step.
 * Connection lines are removed before the thumbs they join, and related line point structures are
 * deleted after the selection is cleared. It ends by hiding the selection toolbar, reorganizing
 * objects, refreshing the three-pressure grid and reloading the jx source.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Timers;
using YellowLib;
using YellowUI.objects;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System.Windows.Threading;
using MessageBox = System.Windows.MessageBox;
using DevExpress.XtraGrid.Columns;
using GemBox.Spreadsheet;
using System.Data;
using System.Net.Http;
using DevExpress.XtraEditors.Repository;

namespace YellowUI
{
    /// <summary>
    /// Interaction logic for SpeedCanvas.xaml
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        #region Async Method 

        /// <summary>
        /// Returns void, so a caller cannot await it or learn when the deletion and the final
        /// reload have finished.
        /// </summary>
        private async void _save()
        {
            // There is nothing to delete: no selected thumb, no selected line structure, no
            // three-pressure pipe line and no pending arrow.
            if (_selectedThumbs.Count == 0 && _linePointStructure == null && _threePressurePipeArrowLine == null && _arrowToDel == null)
            {
                return;
            }
            // The thumbs list receives the selected thumbs plus whatever _collectRelatedThumbs
            // adds through the ref list; their line point structures are deleted at the very end.
            List<Thumb> thumbs = new List<Thumb>();
            foreach (Thumb thumb in _selectedThumbs)
            {
                _collectRelatedThumbs(ref thumbs, thumb);
                // Each selected thumb must have a SpeedObj with the same ThumbName; First throws
                // when none matches.
                SpeedObj so = _speedObjs.Where(i => i.ThumbName == thumb.Name).First();
                if (so._insertedObjectType == SpeedObjType.Entity)
                {
                    // An entity whose grid row is still being edited cancels the whole deletion
                    // before any prompt appears, so nothing is removed.
                    if (((ucEntity)so.InsertedObject)._isEditingRowNow)
                    {
                        return;
                    }
                }
            }

            string msgToShow = string.Empty;
            // The flag only picks the prompt text and is reset here, so it affects a single call
            // even if the user then answers No.
            if (_isSaveBeforeCut)
            {
                msgToShow = _datumTitle;
                _isSaveBeforeCut = false;
            }
            else
            {
                msgToShow = _delTitle;
            }

            if (MessageBox.Show(msgToShow, StringTable.Get(37356), MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            // These two calls run after confirmation but before anything is removed, so they still
            // see the full selection.
            await _jxInfo();
            _PreprocessJointOne();

            List<string> thumbList = new List<string>();
            foreach (var thum in _selectedThumbs)
            {
                thumbList.Add(thum.Name);
            }
            List<ArrowPolyline> arrow2Delete = new List<ArrowPolyline>();
            foreach (string thumb in thumbList)
            {
                // Polylines touching the thumb at either end are only collected here; they are
                // torn down in the reference-line block below.
                var res = _arrowPolylines.Where(i => i.SlaveThumbID == thumb || i.ParentThumbID == thumb);
                arrow2Delete.AddRange(res);
                // 删除arrowline 和 箭头
                ArrowLine[] arrowLines = _arrowLines.Where(i => i.CorresPolyLine.SlaveThumbID == thumb || i.CorresPolyLine.ParentThumbID == thumb).ToArray();
                // Loops over a ToArray snapshot so removing from _arrowLines does not disturb the
                // query being enumerated.
                for (int i = 0; i < arrowLines.Length; i++)
                {
                    _mainCanvas.Children.Remove(arrowLines[i]);
                    bool flag = _arrowLines.Remove(arrowLines[i]);
                    arrowLines[i] = null;
                }
                // 删除箭头
                List<iRectToSelectShape> arrows = _arrows.Where(i => i.CorresPolyLine.SlaveThumbID == thumb || i.CorresPolyLine.ParentThumbID == thumb).ToList();
                // ToList gives a snapshot, so removing from _arrows inside the loop is allowed.
                foreach (var arrow in arrows)
                {
                    _mainCanvas.Children.Remove(arrow);
                    bool flag = _arrows.Remove(arrow);
                }
            }
            if (_threePressurePipeArrowLine != null)
            {
                // Exceptions are swallowed; the pipe line's rectangle and triangle markers are
                // hidden rather than removed.
                try
                {
                    _mainCanvas.Children.Remove(_threePressurePipeArrowLine);
                    _arrowLines.Remove(_threePressurePipeArrowLine);
                    _threePressurePipeArrowLine = null;
                    _threePressurePipeRectArrow.Visibility = Visibility.Hidden;
                    _threePressurePipeTriangleArrow.Visibility = Visibility.Hidden;
                }
                catch { }
            }
            #region 保存RefLine类型链接
            List<RefLine> refLineList = new List<RefLine>();
            List<ArrowPolyline> toRefLineDel = new List<ArrowPolyline>();
            // Each collected polyline has a partner in _allLineControls with the same parent and
            // slave IDs; both leave the lists and canvas, the line point structure is deleted by
            // parent ID, and the matching marker shapes go too. A failure at any step silently
            // skips the rest of that polyline.
            foreach (ArrowPolyline arrow in arrow2Delete)
            {
                toRefLineDel.Add(arrow);
                try
                {
                    ArrowPolyline arr = _allLineControls.Where(i => i.SlaveThumbID == arrow.SlaveThumbID && i.ParentThumbID == arrow.ParentThumbID).First();
                    RefLine refLine = new RefLine();
                    refLine.refLineType = arrow.refLineType;
                    refLine.Id = arrow.Name;
                    refLine.ParentThumbID = arrow.ParentThumbID;
                    refLine.SlaveThumbID = arrow.SlaveThumbID;
                    refLine.Points = arrow.Points.ToArray();
                    refLine.ParentPoint = arrow.ParentPoint;
                    refLine.SlavePoint = arrow.SlavePoint;
                    refLineList.Add(refLine);
                    _arrowPolylines.Remove(arrow);
                    bool f = _allLineControls.Remove(arr);
                    _mainCanvas.Children.Remove(arrow);
                    _mainCanvas.Children.Remove(arr);
                    await _deleteLinePointStructure(arrow.ParentThumbID);
                    // Clearing the IDs and key pairs leaves the detached polyline referring to
                    // neither thumb.
                    arrow.ParentThumbID = string.Empty;
                    arrow.SlaveThumbID = string.Empty;
                    arrow.KeyPairList.Clear();
                    // Shapes are matched on the part after the first underscore: a polyline named
                    // x_12 pairs with shapes whose Id also splits to 12 at index 1.
                    string id = arrow.Name.Split('_')[1];
                    RefLineParentShape parentShape = _parentShapes.Where(i => i.Id.Split('_')[1] == id).First();
                    RefLineSlaveShape childShape = _childShapes.Where(i => i.Id.Split('_')[1] == id).First();
                    _parentShapes.Remove(parentShape);
                    _childShapes.Remove(childShape);
                    _mainCanvas.Children.Remove(parentShape);
                    _mainCanvas.Children.Remove(childShape);
                    arr = null;
                    parentShape = null;
                    childShape = null;
                }
                catch (Exception) { }
            }
            // Every processed polyline, whether or not its block succeeded, is dropped from
            // arrow2Delete.
            foreach (ArrowPolyline line in toRefLineDel)
            {
                arrow2Delete.Remove(line);
            }
            toRefLineDel.Clear();
            #endregion
            if (_arrowToDel != null)
            {
                // A pending arrow becomes _linePointStructure only if it is still among the
                // polylines, so the block below removes it.
                if (_arrowPolylines.Where(i => i == _arrowToDel).Count() > 0)
                {
                    _linePointStructure = _arrowPolylines.Where(i => i == _arrowToDel).First();
                    _arrowToDel = null;
                }
            }
            if (_linePointStructure != null)
            {
                try
                {
                    // With no partner, First throws and the outer catch skips the whole line
                    // removal.
                    ArrowPolyline partner = _allLineControls.Where(i => i.SlaveThumbID == _linePointStructure.SlaveThumbID && i.ParentThumbID == _linePointStructure.ParentThumbID).First();
                    bool flag1 = _allLineControls.Remove(partner);
                    try
                    {
                        // The start and end arrows sit in their own try, so a missing arrow does
                        // not stop the polyline itself from being removed.
                        iRectToSelectShape startArrow = _arrows.Where(i => i == _linePointStructure.StartArrow).First();
                        iRectToSelectShape endArrow = _arrows.Where(i => i == _linePointStructure.EndArrow).First();
                        bool flag2 = _arrows.Remove(startArrow);
                        _arrows.Remove(endArrow);
                        _mainCanvas.Children.Remove(startArrow);
                        _mainCanvas.Children.Remove(endArrow);
                    }
                    catch (Exception) { }
                    bool flag4 = _arrowPolylines.Remove(_linePointStructure);
                    _mainCanvas.Children.Remove(_linePointStructure);
                    _mainCanvas.Children.Remove(partner);
                    string id = _linePointStructure.Name.Split('_')[1];
                    RefLineParentShape parentShape = _parentShapes.Where(i => i.Id.Split('_')[1] == id).First();
                    RefLineSlaveShape childShape = _childShapes.Where(i => i.Id.Split('_')[1] == id).First();
                    _parentShapes.Remove(parentShape);
                    bool flag5 = _childShapes.Remove(childShape);
                    _mainCanvas.Children.Remove(parentShape);
                    _mainCanvas.Children.Remove(childShape);
                    // Here the line point structure is deleted by slave ID, not by parent ID as in
                    // the loop above.
                    await _deleteLinePointStructure(_linePointStructure.SlaveThumbID);
                    _linePointStructure.ParentThumbID = string.Empty;
                    _linePointStructure.Name = null;
                    _linePointStructure = null;
                    parentShape = null;
                    childShape = null;
                }
                catch (Exception) { }
            }
            foreach (Thumb myThumb in _selectedThumbs)
            {
                SpeedObj speedObj = _speedObjs.Where(i => i.ThumbName == myThumb.Name).First();
                bool flag1 = _speedObjs.Remove(speedObj);
                bool flag2 = _allObjectControls.Remove(myThumb);
                bool flag3 = _thumbAndSpeedObj.Remove(myThumb);
                _mainCanvas.Children.Remove(myThumb);
                // Entity and image objects get their own cleanup call after removal; other types
                // need none here.
                switch (speedObj._insertedObjectType)
                {
                    case SpeedObjType.Entity:
                        ((ucEntity)speedObj.InsertedObject).ScreenMemory();
                        break;
                    case SpeedObjType.Image:
                        ((ucPhoto)speedObj.InsertedObject).Release();
                        break;
                }
            }
            // Selection state is reset before related line structures are deleted and the source
            // reloaded, so those steps see an empty selection.
            _linePointStructure = null;
            _selectedThumbs.Clear();
            _selectedLines.Clear();
            _setCanvasEffect("");
            _del2Jx();
            // The thumbs list was filled before the selection was cleared, so it still holds the
            // removed thumbs and their related ones.
            foreach (Thumb myThumb in thumbs)
            {
                await _deleteLinePointStructure(myThumb.Name);
            }
            _deleteLinePositionRelativeObject.Visibility = Visibility.Hidden;
            _alignObjects.Visibility = Visibility.Hidden;
            btnObjAlignRow.Visibility = Visibility.Hidden;
            btnObjAlignColumn.Visibility = Visibility.Hidden;
            _organizeObjects();
            _refreshThreePressureGridView();
            await LoadJxSource();
        }


        #endregion
    }
}
