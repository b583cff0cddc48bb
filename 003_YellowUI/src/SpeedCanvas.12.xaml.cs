/*
 * Manages the pairing of canvas thumbs and their objects, which are matched by name: an object's
 * name is its thumb's name with "_Thumb_Png" replaced by "_Obj_Png". The code removes such a pair,
 * reads an entity for a thumb id, grows a thumb to fit its rows and reference lines, and resets
 * the canvas. DisplayErDiagram reads from save data once that is loaded and otherwise polls the
 * live object list until the object appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Threading;
using YellowUI.objects;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        private async Task RemoveThumbAndSpeedObj(string thumbName)
        {
            try
            {
                // If either lookup at this line or the next finds no match, First throws before
                // any removal, and the empty catch leaves every list unchanged.
                Thumb thumb = _thumbList.Where(e => e.Name == thumbName).First();
                SpeedObj speedObj = _speedObjList.Where(e => e.Name == thumbName.Replace("_Thumb_Png", "_Obj_Png")).First();

                _thumbAndSpeedObj.Remove(thumb);
                _thumbList.Remove(thumb);
                _selectedThumbs.Remove(thumb);
                _speedObjList.Remove(speedObj);
                // Removing the thumb from LineCanvas takes it off screen, and the lines above drop
                // it from each tracking list.
                LineCanvas.Children.Remove(thumb);

                await Task.CompletedTask;
            }
            catch
            {
            }

            await Task.CompletedTask;
        }

        public async Task<Entity> DisplayErDiagram(string fileid)
        {
            try
            {
                if (_isSaveDataLoaded)
                {
                    // Save data is matched on ThumbId with the id as given, not renamed; a missing
                    // entry throws and ends in the error message and a null result.
                    return _speedSaveData.SpeedObjSaveDataList.Where(e => e.ThumbId == fileid).First().Entity;
                }
                else
                {
                    int count = 0;

                    while (true)
                    {
                        // Waits for the object to be added, checking about every 5 ms; count
                        // passes 10000 only after 10001 misses, so it gives up after roughly 50
                        // seconds.
                        if (_speedObjList.Where(e => e.Name == fileid.Replace("_Thumb_Png", "_Obj_Png")).Count() > 0)
                        {
                            // If the inserted object is not a ucEntity, the cast throws and the
                            // catch below reports it.
                            Entity selectedEntity = ((objects.ucEntity)_speedObjList.Where(e => e.Name == fileid.Replace("_Thumb_Png", "_Obj_Png")).First().InsertedObject).GetEntityInfo();
                            return selectedEntity;
                        }
                        else
                        {
                            count++;
                            await Task.Delay(5);
                        }

                        if (count > 10000)
                        {
                            System.Windows.MessageBox.Show($"엔티티 불러오기 실패, 총 10000번 재시도, 총 {count}회 횟수 초과");
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("엔티티 불러오기 중 오류가 발생했습니다 : " + ex.Message);
            }

            return null;
        }

        public async void ConnectRefChild(string dropName)
        {
            try
            {
                YellowLib.SpeedCsl.WriteLine("");

                // Both the thumb and its object must exist; either missing logs a line and returns
                // with the selected references left as they were.
                if (_thumbList.Where(e => e.Name == dropName).Count() <= 0)
                {
                    YellowLib.SpeedCsl.WriteLine($"연결 대상 Thumb를 찾을 수 없습니다 : ConnectRefChild");
                    return;
                }

                if (_speedObjList.Where(e => e.Name == dropName.Replace("_Thumb_Png", "_Obj_Png")).Count() <= 0)
                {
                    YellowLib.SpeedCsl.WriteLine($"연결 대상 Object를 찾을 수 없습니다 : ConnectRefChild");
                    return;
                }

                // These selections are kept in fields and stay set after this call.
                selectedPngThumbRef = _thumbList.Where(e => e.Name == dropName).First();
                selectedSpeedObjRef = _speedObjList.Where(e => e.Name == dropName.Replace("_Thumb_Png", "_Obj_Png")).First();

                if (selectedSpeedObjRef._insertedObjectType == SpeedObjType.Entity)
                {
                    Entity entity = ((objects.ucEntity)selectedSpeedObjRef.InsertedObject).GetEntityInfo();
                    int refLineCnt = ((objects.ucEntity)selectedSpeedObjRef.InsertedObject).parentPKList.Count;

                    // Example: start position 30, 4 columns, 2 parent keys and row height 20 give
                    // 30 + 80 + 40 = 150.
                    double requiredHeight =
                        _entityDataStartYPos
                        + (entity.ColumnList.Count * _rowHeight)
                                    + (refLineCnt * _rowHeight);

                    // The thumb only grows here and never shrinks, and the canvas is resized to
                    // follow it.
                    if (selectedPngThumbRef.Height < requiredHeight)
                    {
                        selectedPngThumbRef.Height = requiredHeight;
                        resizeCanvasByThumbPosition();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("연결 처리 중 오류가 발생했습니다 : " + ex.Message);
            }
        }

        private async void ClearSelectedCanvas()
        {
            if (_workerState == "Ready")
            {
                _workerState = "Working";
                _backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Invoke runs PrepareCanvasReset on the UI thread and returns only when it has
                // finished.
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(PrepareCanvasReset));
                ResetEditState();
                LineCanvas.Children.Remove(_overlayElement);
                _edited = false;
                ApplyRefLineDesignStyle(GlobalSettings.RefLineDesignStyle);

                // The remaining clear steps run after this 500 ms pause, during which the UI
                // thread stays free.
                await Task.Delay(500);

                EditModeCloseAll();
                canvas_child_clear();
                Ref_Clear();
            }

            // Runs in both branches; after starting the worker it runs at once rather than waiting
            // for the worker to end.
            fucntion_list_clear();
        }
    }
}
