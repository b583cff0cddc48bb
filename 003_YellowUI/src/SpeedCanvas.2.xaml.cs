/*
 * Part of the SpeedCanvas control that gathers save data from the canvas, manages selection chrome
 * and reference-line colours, and starts loading a project. The save getters walk
 * _thumbAndSpeedObj. For each thumb they read its Canvas position and actual size and ask the
 * hosted user control for its content, so the results reflect the live layout at the moment of the
 * call. Reference lines, arrowheads and their parent and slave shapes live both in lists and in
 * mainCanvas.Children, and removeLine keeps the two in step. Loading puts an overlay on the canvas
 * and hands the rest to a BackgroundWorker.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Newtonsoft.Json.Linq;
using System;
using YellowLib;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using YellowUI.objects;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// 저장할 화살표의 목록을 반환
        /// </summary>
        /// <returns></returns>
        public List<CommentArrow> GetCmtArrowList()
        {
            // A new list is built on every call, so an empty _cmtArrowLines gives an empty list
            // rather than null.
            var list = new List<CommentArrow>();

            foreach (var arrow in _cmtArrowLines)
            {
                // One CommentArrow is made per drawn arrow; only the end point (X2, Y2) is stored
                // as coordinates.
                var c = new CommentArrow();

                // 피직스 아이디는 parentObjectId와 connectionPoint로 구성한다.
                // A_LEFT 방식
                c.ID = arrow.Name;
                c.parentObjectID = arrow.parentObjectID;
                c.parentConnectionPoint = arrow.parentConnectionPoint;
                c.TargetX = arrow.X2;
                c.TargetY = arrow.Y2;

                var userColor = new CanvasColor();
                // The stroke must be a SolidColorBrush, or the cast throws. refLineList recoloured
                // through ChangeLineColor always have one.
                userColor.A = ((SolidColorBrush)arrow.Stroke).Color.A;
                // Each channel re-casts the same Stroke brush, so all four channels come from one
                // colour.
                userColor.R = ((SolidColorBrush)arrow.Stroke).Color.R;
                userColor.G = ((SolidColorBrush)arrow.Stroke).Color.G;
                userColor.B = ((SolidColorBrush)arrow.Stroke).Color.B;
                c.userColor = userColor;

                list.Add(c);
            }

            return list;
        }

        /// <summary>
        /// Hides the size chrome of every selected thumb and then empties the selection, whereas
        /// hideSelectedSizeChrome leaves _selectedThumbs intact.
        /// </summary>
        public void clearSelectBox()
        {
            foreach (var thumb in _selectedThumbs)
            {
                // First throws InvalidOperationException if a selected thumb has no entry in
                // _thumbAndSpeedObj, so an object must be dropped from both collections together.
                // The dictionary is scanned linearly rather than indexed by key.
                var kvp = _thumbAndSpeedObj.Where(p => p.Key == thumb).First();
                kvp.Value.hideSizeChrome();
            }
            // Clearing comes after the loop because changing a collection inside its own foreach
            // throws.
            _selectedThumbs.Clear();
        }

        // 선 색상을 바꿔줌
        public void ChangeLineColor(System.Drawing.Color color)
        {
            // The System.Drawing colour is copied channel by channel into a WPF colour, alpha
            // included, and kept in _lineColor.
            _lineColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);

            foreach (var arrow in refLineList)
            {
                // Each shape gets its own new brush instance rather than a shared one.
                arrow.Stroke = new SolidColorBrush(_lineColor);
            }

            foreach (RefLineParentShape parent in _refLineParentShapes)
            {
                parent.Stroke = new SolidColorBrush(_lineColor);
            }

            foreach (RefLineSlaveShape slave in _refLineSlaveShapes)
            {
                slave.Stroke = new SolidColorBrush(_lineColor);
            }
        }

        /// <summary>
        /// 선택된 객체들의 사이즈 조절 크롬을 숨긴다
        /// </summary>
        private void hideSelectedSizeChrome()
        {
            foreach (var thumb in _selectedThumbs)
            {
                var kvp = _thumbAndSpeedObj.Where(p => p.Key == thumb).First();
                kvp.Value.hideSizeChrome();
            }
        }

        /// <summary>
        /// The argument is the name suffix after the ARROW_ and ARROWHEAD_ prefixes; each First
        /// throws if either shape is missing.
        /// </summary>
        private void removeLine(String objectIdandGubun)
        {
            // 화살표만
            var question = refLineList.Where(p => p.Name == ("ARROW_" + objectIdandGubun)).First();
            var question2 = ArrowheadShapeList.Where(p => p.Name == ("ARROWHEAD_" + objectIdandGubun)).First();

            // Shapes are removed from their tracking lists and from the canvas, because removing
            // only the list entry would leave the visual on screen.
            refLineList.Remove(question);
            ArrowheadShapeList.Remove(question2);
            mainCanvas.Children.Remove(question);
            mainCanvas.Children.Remove(question2);

            // 부모 슬레이브
            var objectId = question.Name.Split('_')[1];
            // Parent and slave shapes are keyed only by object id, so the part of the suffix after
            // the id plays no role here.
            var question3 = _refLineParentShapes.Where(p => p.Name == ("REFPARENT_" + objectId)).First();
            var question4 = _refLineSlaveShapes.Where(p => p.Name == ("REFSLAVE_" + objectId)).First();
            bool aaa = _refLineParentShapes.Remove(question3);
            _refLineSlaveShapes.Remove(question4);
            mainCanvas.Children.Remove(question3);
            mainCanvas.Children.Remove(question4);

            // 착수시기 라벨 제거
            if (speedObjList.Where(p => p._insertedObjectType == SpeedObjType.EntityDeclaration).Count() > 0)
            {
                var e = speedObjList.Where(p => p._insertedObjectType == SpeedObjType.EntityDeclaration).First().InsertedObject as YellowUI.objects.ucEntity;
                e.clearlabelStartTerms();
            }
        }

        /// <summary>
        /// Get the content element.
        /// </summary>
        protected FrameworkElement ContentElement
        {
            get
            {
                // Null when the scroll viewer's content is not a FrameworkElement.
                return scrollViewer.Content as FrameworkElement;
            }
        }

        /// <summary>
        /// Gets current mouse position relative to element source.
        /// </summary>
        /// <returns></returns>
        private Point GetMousePosElement()
        {
            // The position is in content coordinates, so the scroll offset is already applied.
            return Mouse.GetPosition(ContentElement);
        }

        /// <summary>
        /// Gets center point position relative to element source
        /// </summary>
        /// <returns></returns>
        private Point GetCenterPointElement()
        {
            // The viewport centre in scroll-viewer coordinates (an 800x600 viewport gives 400,300)
            // is translated into content coordinates.
            Point vPoint = new Point(scrollViewer.ViewportWidth / 2, scrollViewer.ViewportHeight / 2);
            return scrollViewer.TranslatePoint(vPoint, ContentElement);
        }

        /// <summary>
        /// 캠버스에서 마우스 업이벤트 시 발생하여 봉투버튼, 통합라인 버튼 닫는거.
        /// </summary>
        public void globalMouseUp()
        {
            // One-shot flag: MenuClicked sets it, the next mouse-up consumes it and returns before
            // closing anything, and the mouse-up after that proceeds normally.
            if (suppressFlagOneRemove == true)
            {
                suppressFlagOneRemove = false;
                return;
            }
            isMouseOnCanvas = false;

            PanelCollapse();

            HideEnvelopeAndUnionButtons();

            // A full collection is forced, and finalizers are awaited, on every mouse-up that gets
            // this far.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// ProjectInfoを返す
        /// </summary>
        public ProjectInfo RefProjectInfo
        {
            get
            {
                return _parentProject;
            }
        }

        /// <summary>
        /// 받은 projectInfo를 프로젝트 정보개체에 참조되게 한다.
        /// </summary>
        /// <param name="projectInfo"></param>
        public void SetProjectInfo(ref ProjectInfo projectInfo)
        {
            // The reference is stored and passed to each project-information card, so the canvas
            // and the cards hold the same object.
            _parentProject = projectInfo;
            foreach (var con in speedObjList)
            {
                if (con._insertedObjectType == SpeedObjType.Projectinformation)
                {
                    (con.InsertedObject as ucProjectInformation).SetProjectInfo(_parentProject);
                }
            }
        }

        /// <summary>
        /// 캔버스에 포커스를 주고 화면을 갱신한다.
        /// </summary>
        internal void FocusCanvasAndRefresh()
        {
            // Focus comes first, then a synchronous layout pass, and then a redraw request.
            mainCanvas.Focus();
            this.UpdateLayout();
            this.InvalidateVisual();
        }

        /// <summary>
        /// 메뉴 클릭 시 다음 마우스 업에서 패널이 닫히지 않게 한다.
        /// </summary>
        public void MenuClicked()
        {
            suppressFlagOneRemove = true;
        }

        #region 新保存関連

        /// <summary>
        /// Entity保存用
        /// </summary>
        /// <returns></returns>
        public List<EntitySave> GetEntitySaveList()
        {
            // Gives the entity-only subset of what GetObjSaveDataList collects.
            List<EntitySave> returnEntityList = new List<EntitySave>();
            
            // Only entity cards are collected. Other thumbList are ignored.
            foreach (var kvp in _thumbAndSpeedObj)
            {
                var type = kvp.Value._insertedObjectType;
                switch (type)
                {
                    case SpeedObjType.EntityDeclaration:

                        EntitySave es = new EntitySave();

                        es.ThumbId = kvp.Key.Name;
                        // Canvas.GetLeft and GetTop return NaN for a thumb whose position was
                        // never set.
                        es.Location = new Point(Canvas.GetLeft(kvp.Key), Canvas.GetTop(kvp.Key));
                        // ActualWidth and ActualHeight are zero until the thumb has gone through a
                        // layout pass.
                        es.Size = new Size(kvp.Key.ActualWidth, kvp.Key.ActualHeight);

                        var uc = kvp.Value.InsertedObject as YellowUI.objects.ucEntity;
                        es.Entity = uc.GetEntityInfo();

                        returnEntityList.Add(es);
                        break;
                    default:
                        break;
                }
            }

            return returnEntityList;
        }

        /// <summary>
        /// 메모 저장 용
        /// </summary>
        /// <returns></returns>
        public List<Memo> GetMemoSaveList()
        {
            List<Memo> memoList = new List<Memo>();

            foreach (var kvp in _thumbAndSpeedObj)
            {
                var type = kvp.Value._insertedObjectType;
                switch (type)
                {
                    case SpeedObjType.MemoBox:
                        Memo so = new Memo();
                        so.ThumbId = kvp.Key.Name;
                        so.Location = new Point(Canvas.GetLeft(kvp.Key), Canvas.GetTop(kvp.Key));
                        so.Size = new Size(kvp.Key.ActualWidth, kvp.Key.ActualHeight);

                        var uc = kvp.Value.InsertedObject as YellowUI.objects.ucDescription;
                        // The memo text is read from the description control's combo text.
                        so.memo = uc.GetCmbDescriptionText();

                        memoList.Add(so);
                        break;
                    default:
                        break;
                }
            }

            return memoList;
        }

        public List<SpeedObjSaveData> GetObjSaveDataList()
        {
            // An SpeedObjSaveData is created for every entry, but only the handled types are
            // added; any other type is dropped.
            List<SpeedObjSaveData> objSaveList = new List<SpeedObjSaveData>();

            foreach (var kvp in _thumbAndSpeedObj)
            {
                SpeedObjSaveData so = new SpeedObjSaveData();

                var type = kvp.Value._insertedObjectType;
                switch (type)
                {
                    #region MemoBox
                    case SpeedObjType.MemoBox:
                        so.objType = SpeedObjType.MemoBox;
                        so.ThumbId = kvp.Key.Name;
                        so.Location = new Point(Canvas.GetLeft(kvp.Key), Canvas.GetTop(kvp.Key));
                        so.Size = new Size(kvp.Key.ActualWidth, kvp.Key.ActualHeight);


                        var uc = kvp.Value.InsertedObject as YellowUI.objects.ucDescription;
                        so.memo = uc.GetCmbDescriptionText();

                        // 배경색 찾기 위해.
                        so.MemoBoxBackgroungColor = ((objects.ucDescription)kvp.Value.InsertedObject).getBackgroundColor();

                        objSaveList.Add(so);
                        break;
                    #endregion
                    case SpeedObjType.EntityDeclaration:
                        so.objType = SpeedObjType.EntityDeclaration;
                        so.ThumbId = kvp.Key.Name;
                        so.Location = new Point(Canvas.GetLeft(kvp.Key), Canvas.GetTop(kvp.Key));
                        so.Size = new Size(kvp.Key.ActualWidth, kvp.Key.ActualHeight);

                        var ent = kvp.Value.InsertedObject as YellowUI.objects.ucEntity;
                        so.Entity = ent.GetEntityInfo();

                        objSaveList.Add(so);
                        break;
                    #region Photo
                    case SpeedObjType.Photo:
                        so.objType = SpeedObjType.Photo;
                        so.ThumbId = kvp.Key.Name;
                        so.Location = new Point(Canvas.GetLeft(kvp.Key), Canvas.GetTop(kvp.Key));
                        so.Size = new Size(kvp.Key.ActualWidth, kvp.Key.ActualHeight);

                        var pht = ((objects.ucPhoto)kvp.Value.InsertedObject);
                        // The photo's image is saved as bytes inside the record.
                        so.Bytes = pht.getBackgroundImage();

                        objSaveList.Add(so);
                        break;
                    #endregion
                    case SpeedObjType.Projectinformation:
                        so.objType = SpeedObjType.Projectinformation;
                        so.ThumbId = kvp.Key.Name;
                        so.Location = new Point(Canvas.GetLeft(kvp.Key), Canvas.GetTop(kvp.Key));
                        so.Size = new Size(kvp.Key.ActualWidth, kvp.Key.ActualHeight);
                        // Project information saves only its geometry and no content in this
                        // record.
                        objSaveList.Add(so);
                        break;
                    case SpeedObjType.GroupBox:
                        so.objType = SpeedObjType.GroupBox;
                        so.ThumbId = kvp.Key.Name;
                        so.Location = new Point(Canvas.GetLeft(kvp.Key), Canvas.GetTop(kvp.Key));
                        so.Size = new Size(kvp.Key.ActualWidth, kvp.Key.ActualHeight);
                        var group = ((objects.ucGroupbox)kvp.Value.InsertedObject);
                        so.groupBoxBackgroundColor = group.getBackgroundColor();
                        objSaveList.Add(so);
                        break;
                    default:
                        break;
                }
            }
            return objSaveList;
        }

        #endregion

        /// <summary>
        /// 스몰뷰를 최상단에 보여줌.
        /// </summary>
        public void SetSmallViewWindowToFront()
        {
        }

        /// <summary>
        /// 캔버스 정렬 시 빈 열 제거
        /// </summary>
        public void RemoveEmptyRows()
        {
            // Only entity declarations are affected; the switch has no default, so every other
            // type is left as it is.
            foreach (var speedObj in speedObjList)
            {
                var type = speedObj._insertedObjectType;
                switch (type)
                {

                    case SpeedObjType.EntityDeclaration:
                        {
                            var u = speedObj.InsertedObject as YellowUI.objects.ucEntity;
                            u.RemoveEmptyColumns();
                            break;
                        }

                }
            }
        }

        public ProjectInfo GetPRojectInfo()
        {
            return _parentProject;
        }

        public byte[] getBackgroundImage()
        {
            // Returns null when no background image is set; the cast throws if the source is not a
            // BitmapSource.
            if (_backgroundImageSource != null)
            {
                return YellowLib.bobsConvert.ConvertBitmapSourceToByteArray((BitmapSource)_backgroundImageSource);
            }
            else
            {
                return null;
            }
        }

        public void LoadProjectWidthBackground(Project project)
        {
            #region 변수 초기화
            // a holds a marker for the last step reached, and the error message shows it.
            string a = "68584";
            #endregion
            try
            {
                // The progress bar maximum is the number of saved objects in the project.
                progressBar.Maximum = (double)project.SpeedObjSaveDataList.Count;

                #region SpeedObjSave 개체를 인자로 받은 project개체에서 긁어온다
                // The project is stored before the worker starts, so it is in place when the
                // worker runs.
                _cvCurrentProject = project;

                a = "68600";
                #endregion

                #region 배경이미지 및 그 속성 초기화
                // The overlay size is the screen size divided by the project zoom, in canvas
                // units; a width of 1920 at zoom 2 gives 960. The height gets 100 more.
                _wpfLoading.Width = screenSizeState.Width / _cvCurrentProject.nowZoom;
                _wpfLoading.Height = screenSizeState.Height / _cvCurrentProject.nowZoom + 100d;
                try
                {
                    // Add throws if the overlay already has a parent, for example after an earlier
                    // load; the exception is swallowed and loading goes on.
                    mainCanvas.Children.Add(_wpfLoading);
                }
                catch { }
                // A very high ZIndex keeps the overlay above the other canvas children.
                System.Windows.Controls.Panel.SetZIndex(_wpfLoading, 999999);
                a = "68635";
                #endregion

                #region 배경 후면 작업스레드
                _worker.WorkerReportsProgress = true;
                // Detaching before attaching leaves exactly one subscription per handler, however
                // many times a project is loaded.
                _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                _worker.ProgressChanged -= new ProgressChangedEventHandler(_worker_ProgressChanged);
                _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
                _worker.ProgressChanged += new ProgressChangedEventHandler(_worker_ProgressChanged);
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                // RunWorkerAsync throws if the worker is still busy; the catch below turns that
                // into a message box.
                _worker.RunWorkerAsync();
                a = "68632";
                #endregion
            }
            catch (Exception e)
            {
                // Any exception ends in a message box with the last step marker, and the method
                // then returns normally.
                MessageBoxResult result = MessageBox.Show("Exception LoadProjectWidthBackground In " + "Msg : " + e.Message + "&  Last step is  : " + a);
            }
        }

        public void SetBackgroundColor(System.Drawing.Color color)
        {
            // The colour is kept so ClearBackgroundImage can put it back later.
            _backgroundColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
            this.mainCanvas.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A,color.R,color.G,color.B));
            this.scrollViewer.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));

            // Starts ThumbChangeTimer and marks the canvas as edited.
            ThumbChangeTimer.Start();
            _edited = true;
        }

        public System.Windows.Size GetCanvasSize()
        {
            // Zero until the canvas has been laid out.
            return new System.Windows.Size(mainCanvas.ActualWidth, mainCanvas.ActualHeight);
        }

        // 배경 이미지 제거
        public void ClearBackgroundImage()
        {
            // Clearing the source first makes getBackgroundImage return null from now on.
            _backgroundImageSource = null;
            try
            {
                mainCanvas.Children.Remove(backImage);
            }
            catch { }
            // The background reverts to the last colour set through SetBackgroundColor, on both
            // the scroll viewer and the canvas.
            this.scrollViewer.Background = new SolidColorBrush(this._backgroundColor);
            this.mainCanvas.Background = new SolidColorBrush(this._backgroundColor);
            ThumbChangeTimer.Start();
        }
    }
}
