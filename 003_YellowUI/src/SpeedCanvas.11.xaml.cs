/*
 * Reconciles the canvas with a stored project range picked by index, then schedules a geometry
 * save, or tears down the current selection and popup. The save compares speed objects, reference
 * lines and comment arrows on screen against the range, restoring, refreshing or resetting each by
 * its ID. A shared token source lets a newer call cancel an older loop, and _isSaving gates
 * re-entry.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Threading;
using YellowLib;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        public async void SaveSpeedObj(int speedObjCnt)
    {
        roma = StringPool.Get(36746);
        ResetShowlineState();

        // 이전 취소 작업이 진행 중이면 취소
        _saveCancellationTokenSource?.Cancel();
        _saveCancellationTokenSource?.Dispose();
        _saveCancellationTokenSource = new CancellationTokenSource();
        var token = _saveCancellationTokenSource.Token;

        // A call arriving while _isSaving is set returns here, after having cancelled the earlier
        // token.
        if (!_isSaving)
        {
            _isSaving = true;
            SpeedCsl.WriteLine($"======Start SaveSpeedObj::SpeedObjCnt={speedObjCnt}");
        }
        else
            return;


        try
        {

            var pjtRange = this.SpeedPjtList[speedObjCnt];


            // 1) 보관: 현재 스케치된 SpeedObj 리스트(현재 뷰 단위)
            var curSpeedObjList = GetObjSaveDataList();
            // The map is rebuilt from the stored range on every call.
            speedObjViewById.Clear();
            foreach (var dv in pjtRange.SpeedObjSaveDataList)
            {
                token.ThrowIfCancellationRequested();
                speedObjViewById[dv.ThumbId] = dv;

                // 만약 현재 보관된 pjtRange에 있는 dv가 curSpeedObjList에 없다면, 즉 화면에 표시되던 댐퍼 객체가 지워진 상태라면
                if (curSpeedObjList.Where(d => d.ThumbId == dv.ThumbId).Count() <= 0)
                {
                    if (CurPjt == null)
                        CurPjt = new Project();

                    CurPjt.SpeedObjSaveDataList.Add(dv);
                    await UpdateRefLineInfo_DelLine(dv);
                }
                else
                    await RefreshSpeedObjView(dv);
            }

            // On-screen objects absent from the stored range lose their camera anchors.
            foreach (var d in curSpeedObjList)
            {
                token.ThrowIfCancellationRequested();
                if (pjtRange.SpeedObjSaveDataList.Where(dv => dv.ThumbId == d.ThumbId).Count() <= 0)
                {
                    await ResetCamList_DelCamAnchor(d.ThumbId);
                }
            }

            var refLineSavedList = GetRefLineSaveList();
            foreach (var d in pjtRange.LineList)
            {
                token.ThrowIfCancellationRequested();
                // Stored lines not on screen are restored, present ones updated; screen lines
                // outside the range are reset below.
                if (refLineSavedList.Where(dv => dv.Id == d.Id).Count() <= 0)
                    await RestoreRefLine(d);
                else
                    await UpdateRefLine(d);
            }

            foreach (var d in refLineSavedList)
            {
                token.ThrowIfCancellationRequested();
                if (pjtRange.LineList.Where(dv => dv.Id == d.Id).Count() <= 0)
                    ResetRefLineInfo(d.Id);
            }

            // The second pass runs after lines are settled, so show-line objects are removed only
            // for objects currently displayed.
            foreach (var obj in pjtRange.SpeedObjSaveDataList)
            {
                token.ThrowIfCancellationRequested();
                speedObjViewById[obj.ThumbId] = obj;
                if (curSpeedObjList.Where(dv => dv.ThumbId == obj.ThumbId).Count() > 0)
                {
                    await SetRefLines_DelShowLineObj(obj.ThumbId);
                }
            }

            var cmtArrows = GetCmtArrowList();
            foreach (var d in pjtRange.CmtArrowList)
            {
                token.ThrowIfCancellationRequested();
                // Arrows follow the same rule by ID: missing ones added, extras reset.
                if (cmtArrows.Where(dv => dv.ID == d.ID).Count() <= 0)
                    AddCmtArrow(d);
            }

            foreach (var d in cmtArrows)
            {
                token.ThrowIfCancellationRequested();
                if (pjtRange.CmtArrowList.Where(dv => dv.ID == d.ID).Count() <= 0)
                    ResetCmtArrows(d.ID);
            }
        }
        catch (OperationCanceledException)
        {
            // Cancellation only logs, so the save below still runs.
            SpeedCsl.WriteLine("---SpeedCanvas::SaveSpeedObj 작업이 취소되었습니다.");
        }

        // ContextIdle queues the save behind pending higher-priority dispatcher work.
        await this.Dispatcher.BeginInvoke(new Action(SaveGeoData_ByObj), DispatcherPriority.ContextIdle);
    }

        public async void DelSpeedObj(bool fForceView)
    {
        ClearSelectedThumb();

        GeoCanvas.Children.Remove(this.selFrameCanvas);
        _edited = false;

        ResetCamVars();
        if (fForceView)
            BtnSpring_Click();
        ResetSelectObject();

        // 팝업창 종료
        object restul = this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(ClosePopup));
    }
}
}
