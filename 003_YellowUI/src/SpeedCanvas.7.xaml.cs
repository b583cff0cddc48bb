/*
 * Aligns, pans and validates objects on a canvas, and turns the entity under the context menu into
 * SQL or source text. setAlign measures every thumb in thmLst twice: a first pass finds the
 * combined extremes and their centre, a second moves each thumb, and connection lines are redrawn
 * after a delay. Space-bar panning is split across four preview handlers that share isFocus,
 * isResizing, start, originalHO and originalVO, so key down must come before the click and the
 * drag. ERRORCHECK_START rebuilds tableAlias while walking insertedObjLst. The menu handlers all
 * read runtimeObj and either open a modal print dialog or copy text to the clipboard.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using YellowLib;
using YellowUI;
using YellowUI.objects;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Moves every thumb in thmLst to one edge or centre line of their combined bounds. Both
        /// passes pass the current mouseX and mouseY to getUISize, so both measure each thumb from
        /// the same corner values.
        /// </summary>
        public void setAlign(objectAlignType align)
        {
            // Starting values that the first thumb's values replace. If thmLst is empty, neither
            // loop runs and no thumb moves.
            double minoffX = 99999;
            double maxoffX = -1;
            double minoffY = 99999;
            double maxoffY = -1;

            double refofX = 0, refofY = 0;

            foreach (Thumb thumb in this.thmLst)
            {
                this.getUISize(this.mouseX, this.mouseY, thumb, out var tl, out var tr, out var bl, out var br);

                var top = this.getTopPoint(tl, tr, bl, br);
                var bottom = this.getBottomPoint(tl, tr, bl, br);
                var right = this.getRightPoint(tl, tr, bl, br);
                var left = this.getLeftPoint(tl, tr, bl, br);

                // minoffX and maxoffX collect getTopPoint and getBottomPoint, and minoffY and
                // maxoffY collect getRightPoint and getLeftPoint. The switch below reads them in
                // the same pairing, so the two places must change together.
                minoffX = Math.Min(minoffX, top);
                maxoffX = Math.Max(maxoffX, bottom);
                minoffY = Math.Min(minoffY, right);
                maxoffY = Math.Max(maxoffY, left);

            }
            // The midpoint of each span. Example: top values 10 and 50 and bottom values 40 and
            // 100 give minoffX 10 and maxoffX 100, so refofX is 45 + 10 = 55.
            refofX = ((maxoffX - minoffX) / 2) + minoffX;
            refofY = ((maxoffY - minoffY) / 2) + minoffY;
            foreach (Thumb item in this.thmLst)
            {
                this.getUISize(this.mouseX, this.mouseY, item, out var tl, out var tr, out var bl, out var br);

                var top = this.getTopPoint(tl, tr, bl, br);
                var bottom = this.getBottomPoint(tl, tr, bl, br);
                var right = this.getRightPoint(tl, tr, bl, br);
                var left = this.getLeftPoint(tl, tr, bl, br);

                var topOff = 0.0;
                switch (align)
                {
                    // The edge cases move each thumb by its own distance to the shared extreme, so
                    // a thumb already at the extreme gets an offset of 0 and stays put. With
                    // minoffX 10 and a thumb whose top is 50, topOff is 40 and its Left drops by
                    // 40.
                    case objectAlignType.LEFT:
                        topOff = top - minoffX;
                        Canvas.SetLeft(item, Canvas.GetLeft(item) - topOff);
                        break;
                    case objectAlignType.RIGIHT:
                        topOff = maxoffX - bottom;
                        Canvas.SetLeft(item, Canvas.GetLeft(item) + topOff);
                        break;
                    case objectAlignType.TOP:
                        topOff = right - minoffY;
                        Canvas.SetTop(item, Canvas.GetTop(item) - topOff);
                        break;
                    case objectAlignType.BOTTOM:
                        topOff = maxoffY - left;
                        Canvas.SetTop(item, Canvas.GetTop(item) + topOff);
                        break;

                    // The centring cases ignore the old position and put the thumb's middle on the
                    // reference line. With refofX 55 and ActualWidth 20, Left becomes 45.
                    // ActualWidth and ActualHeight are 0 before the first layout, which would put
                    // the edge on the line itself.
                    case objectAlignType.VERTICAL:
                        var vmargina = item.ActualWidth / 2;
                        Canvas.SetLeft(item, refofX - vmargina);
                        break;
                    case objectAlignType.HORIZONTAL:
                        var hmargina = item.ActualHeight / 2;
                        Canvas.SetTop(item, refofY - hmargina);
                        break;

                }
                // This is scheduled once for each thumb inside the loop, so n thumbs queue n
                // redraws. FromCurrentSynchronizationContext runs each one on the calling thread's
                // context about one second later, after all the Canvas moves above have been set.
                Task.Delay(1000).ContinueWith(t =>
                {
                    UpdateAllConnectionLines();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            this.mouseClicked("");
            // The list is rebuilt from the final positions of all thumbList.
            var sspaveObjLst = new List<SpeedObjSaveData>();
            foreach (Thumb item2 in this.thmLst)
            {
                SpeedObjSaveData speedObjSaveData = this.createStaveObjData(item2);
                sspaveObjLst.Add(speedObjSaveData);
            }
        }

        private void UserControl_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // This runs on every Loaded event, and WPF can raise Loaded more than once for the
            // same control.
            GemBox.Spreadsheet.SpreadsheetInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");
        }

        /// <summary>
        /// Shows or collapses the item named java_make_to_spring in the SpeedCanvas_ContextMenu
        /// resource. It does nothing if the item is not found. FindResource throws when the key is
        /// missing, so the null check only covers a resource that is not a ContextMenu.
        /// </summary>
        private void setJAVASPRINGVisibility(bool visible)
        {
            ContextMenu contextMenu = this.FindResource("SpeedCanvas_ContextMenu") as ContextMenu;
            if (contextMenu != null)
            {
                MenuItem javaToSpringMenu = this.FindMenuItem(contextMenu, "java_make_to_spring");
                if (javaToSpringMenu != null)
                {
                    if (visible)
                    {
                        javaToSpringMenu.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        // Collapsed, not Hidden, so the item also gives up its row in the menu.
                        javaToSpringMenu.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
        }

        private void UserControl_LayoutUpdated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The second step of panning: a left press sets isResizing, which PreviewMouseMove needs,
        /// only after the space key has set isFocus. The anchor and offsets are read again here, so
        /// the drag measures from the click point and not from where space was pressed.
        /// </summary>
        private void cvScrollParent_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.isFocus)
            {
                this.isResizing = true;
                this.isFocus = true;
                this.start = Mouse.GetPosition(this.scrollViewer);
                this.originalHO = this.scrollViewer.HorizontalOffset;
                this.originalVO = this.scrollViewer.VerticalOffset;
                this.scrollViewer.CaptureMouse();
            }
        }

        /// <summary>
        /// Holding space records the anchor point and the current scroll offsets, then captures the
        /// mouse to scrollViewer. Key repeat fires this again and moves the anchor each time.
        /// </summary>
        private void cvScrollParent_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            YellowLib.SpeedCsl.WriteLine("스크롤 준비");
            if (e.Key == System.Windows.Input.Key.Space)
            {
                this.isFocus = true;
                this.start = Mouse.GetPosition(this.scrollViewer);
                this.originalHO = this.scrollViewer.HorizontalOffset;
                this.originalVO = this.scrollViewer.VerticalOffset;
                // If capture fails, CaptureMouse returns false, and the IsMouseCaptured test in
                // PreviewMouseMove then keeps panning off.
                bool cap = scrollViewer.CaptureMouse();
            }
        }

        /// <summary>
        /// Scrolls only while scrollViewer holds the capture and a click has set isResizing. Offsets
        /// move opposite to the mouse. With originalHO 100, start X 500 and current X 450, the new
        /// offset is 150.
        /// </summary>
        private void cvScrollParent_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (scrollViewer.IsMouseCaptured)
            {
                if (this.isResizing)
                {
                    YellowLib.SpeedCsl.WriteLine("스크롤 시작");
                    scrollViewer.ScrollToHorizontalOffset(this.originalHO + (this.start.X - e.GetPosition(this.scrollViewer).X));
                    scrollViewer.ScrollToVerticalOffset(this.originalVO + (this.start.Y - e.GetPosition(this.scrollViewer).Y));
                }
            }
        }

        /// <summary>
        /// Releasing any key, not only space, clears isFocus and releases the capture. isResizing
        /// stays as it was, but panning stops because PreviewMouseMove first checks
        /// IsMouseCaptured.
        /// </summary>
        private void cvScrollParent_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            YellowLib.SpeedCsl.WriteLine("스크롤 종료");
            this.isFocus = false;
            this.scrollViewer.ReleaseMouseCapture();
        }

        /// <summary>
        /// Checks each ENTITY object in insertedObjLst in list order and stops at the first
        /// problem. Returns (true, empty) when every entity passes or when the list holds no
        /// entities.
        /// </summary>
        public (bool isSucc, string msg) ERRORCHECK_START()
        {
            // Replaced on each call, so names from an earlier check never count as duplicates.
            tableAlias = new List<string>();

            foreach (SpeedObj speedObj in this.insertedObjLst)
            {
                if (speedObj._insertedObjectType == SpeedObjType.ENTITY)
                {
                    var entityObj = (ucEntity)speedObj.InsertedObject;
                    if (!entityObj.ERRORCHECK_Entity())
                    {
                        // On failure the entity's err_messages are joined one per line into the
                        // returned message.
                        return (false, string.Join(Environment.NewLine, entityObj.err_messages));
                    }
                    else
                    {
                        // List.Contains uses ordinal, case-sensitive string equality, so names
                        // that differ only in case both pass. With entities A, B, A, the third is
                        // shown through showEntityByAlias and the check fails.
                        if (tableAlias.Contains(entityObj.GetEntityInfo().Name))
                        {
                            this.showEntityByAlias(entityObj.GetEntityInfo().Name);
                            return (false, "중복된 테이블명이 존재합니다.");
                        }
                        else
                        {
                            this.tableAlias.Add(entityObj.GetEntityInfo().Name);
                        }

                    }
                }
            }
            return (true, string.Empty);
        }

        private void PrintTableReport(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void cm_editEntity(object sender, System.Windows.RoutedEventArgs e)
        {
            ((ucEntity)this.runtimeObj.InsertedObject).ShowEntityEditWindow();
        }

        private void cm_create(object sender, RoutedEventArgs e)
        {
            // Builds CREATE SQL for the entity and shows it in a new frm_QueryPrint. SetString
            // must come before ShowDialog, because ShowDialog blocks until the window closes.
            // _frmQueryPrint is replaced on each call.
            string result = ((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.CREATE);
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(result);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void cm_createToClipboard(object sender, RoutedEventArgs e)
        {
            // Copies the same CREATE text and then confirms with a message box. Clipboard.SetText
            // throws ArgumentNullException if the generated text is null, and the message box is
            // then skipped.
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.CREATE));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void cm_select(object sender, RoutedEventArgs e)
        {
            // Same dialog flow as cm_create. Only the DDLDMLType value changes the kind of
            // statement produced.
            string result = ((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.SELECT);

            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(result);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void cm_selectToClipboard(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same clipboard flow as cm_createToClipboard, for the SELECT text.
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.SELECT));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void cm_insert(object sender, RoutedEventArgs e)
        {
            // INSERT text, shown through the same modal dialog.
            string result = ((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.INSERT);

            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(result);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void cm_insertToClipboard(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.INSERT));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void cm_update(object sender, RoutedEventArgs e)
        {
            // UPDATE text, shown through the same modal dialog.
            string result = ((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.UPDATE);
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(result);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void cm_updateToClipboard(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.UPDATE));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void cm_delete(object sender, RoutedEventArgs e)
        {
            // DELETE text, shown through the same modal dialog.
            string result = ((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.DELETE);
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(result);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void cm_deleteToClipboard(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetClassSQL(DDLDMLType.DELETE));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void JoinQuery_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // GetJoinSQL takes no statement type, unlike GetClassSQL above.
            string result = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinSQL();
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(result);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void JoinQueryToClipboard(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinSQL());
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void CSpharpCode(object sender, System.Windows.RoutedEventArgs e)
        {
            // GetJoinCode takes a language key as a string. This pair passes cs, and each later
            // pair passes its own key. Here the dialog result is not kept.
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("cs");
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            _frmQueryPrint.ShowDialog();
        }
        private void CSpharpCodeToClipBoard(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("cs"));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void JAVACode(object sender, System.Windows.RoutedEventArgs e)
        {
            // The java key, with the same dialog flow as the cs handler.
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("java");

            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void JavaCodeToClipBoard(object sender, System.Windows.RoutedEventArgs e)
        {
            // Copies the java text, and the message box confirms only after SetText returns.
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("java"));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void PHPCode(object sender, System.Windows.RoutedEventArgs e)
        {
            // The php key, shown through the modal dialog.
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("php");

            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void PHPCodeToClipBoard(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("php"));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void JsonObject(object sender, System.Windows.RoutedEventArgs e)
        {
            // The json key goes through the same GetJoinCode call as the source-language keys.
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("json");
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void JsonObjectToClipBoard(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("json"));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void XmlObject(object sender, System.Windows.RoutedEventArgs e)
        {
            // The xml key, shown through the modal dialog.
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("xml");
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void XmlOjectToClipBoard(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("xml"));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void CppToClipBoard(object sender, System.Windows.RoutedEventArgs e)
        {
            // The cpp key is copied to the clipboard. CppCode below shows the same text instead.
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("cpp"));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void CppCode(object sender, System.Windows.RoutedEventArgs e)
        {
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("cpp");
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            var dresult = _frmQueryPrint.ShowDialog();
        }

        private void PythonToClipBoard(object sender, System.Windows.RoutedEventArgs e)
        {
            // The python key is copied to the clipboard. PythonCode below shows the same text in
            // the dialog.
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("python"));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void PythonCode(object sender, System.Windows.RoutedEventArgs e)
        {
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("python");
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            // As in CSpharpCode, the ShowDialog result is discarded.
            _frmQueryPrint.ShowDialog();
        }

        private void TypeScriptCodeToClipBoard(object sender, System.Windows.RoutedEventArgs e)
        {
            // The typescript key is copied to the clipboard, followed by the confirmation box.
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("typescript"));
            var result = System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void TypeScriptCode(object sender, System.Windows.RoutedEventArgs e)
        {
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("typescript");
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            var dresult = _frmQueryPrint.ShowDialog();
        }
        private void goCode(object sender, System.Windows.RoutedEventArgs e)
        {
            // The go key, shown through the modal dialog.
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("go");
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            var dresult = _frmQueryPrint.ShowDialog();
        }
        private void goToClipBoard(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetText(((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("go"));
            // The message box result is not stored here, but MessageBox.Show still blocks until it
            // is dismissed.
            System.Windows.MessageBox.Show("클립보드에 복사하였습니다.");
        }

        private void kotlinCode(object sender, System.Windows.RoutedEventArgs e)
        {
            // The kotlin key, shown through the same modal dialog flow. A new frm_QueryPrint
            // replaces the previous one in _frmQueryPrint.
            var rst = ((ucEntity)this.runtimeObj.InsertedObject).GetJoinCode("kotlin");
            this._frmQueryPrint = new SpeedUI.frm_QueryPrint();
            _frmQueryPrint.SetString(rst);
            var dresult = _frmQueryPrint.ShowDialog();
        }
    }
}
