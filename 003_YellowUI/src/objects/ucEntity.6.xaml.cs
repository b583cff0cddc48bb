using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using YellowLib;
using YellowUI.module;

namespace YellowUI.objects
{
    public partial class ucEntity : UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {

        private void TxtTableName_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            var oldName = _EntityInfo.Name;
            SpeedCsl.WriteLine($"{_EntityInfo.ObjectName} 의 이름이 변경되었습니다.");
            foreach (var line in RefLineList.Where(it => it.ParentThumbID == _EntityInfo.ObjectName.Replace("cucEntity", "Box") ).ToList())
            {
                SpeedCsl.WriteLine(($"관련된 관계선을 찾았습니다. {line.RefLineName}"));
                var slaveEntity = MainProcess.FindEntityByObjectName(line.SlaveThumbID);
                var startPart = oldName.Replace("tb", "") + "_" + slaveEntity.Name.Replace("tb", "");
                var splitName = line.RefLineName.Split('_');
                line.RefLineName = startPart + "_" + splitName[1];
                
                line.refLine.RefLineName = line.RefLineName;
                SpeedCsl.WriteLine($"수정된 관계선이름 :{line.RefLineName}");

            }

            foreach (var line in RefLineList.Where(it => it.SlaveThumbID == _EntityInfo.ObjectName.Replace("cucEntity", "Box")).ToList())
            {
                SpeedCsl.WriteLine(($"관련된 관계선을 찾았습니다. {line.RefLineName}"));
                var parentEntity = MainProcess.FindEntityByObjectName(line.ParentThumbID);
                var startPart = parentEntity.Name.Replace("tb", "") + "_" + oldName.Replace("tb", "");
                var splitName = line.RefLineName.Split('_');
                line.RefLineName = startPart + "_" + splitName[1];

                line.refLine.RefLineName = line.RefLineName;
                SpeedCsl.WriteLine($"수정된 관계선이름 :{line.RefLineName}");

            }


        }

        private void TxtName_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
          e.Handled = true;
        }

        private void TbNameAndLogical_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _EntityInfo.IsTableNameEditing = false;
            _EntityInfo.UpdateTableDisplayText();
            MainProcess.ResetAllColumnSelection();
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column)
            {
                var position = e.GetPosition(element);
                var width = element.ActualWidth;
                SpeedCsl.WriteLine($"클릭한 위치는 {position.X}X 입니다. 요소 전체 길이 : {width}");

                element.Dispatcher.BeginInvoke(new Action(async () =>
                {
                    await Task.Delay(100);
                    if (position.X < width * 0.5)
                    {
                        txtLogicalName.Focus();
                        txtLogicalName.SelectAll();
                        SpeedCsl.WriteLine("텍스트에 포커스 생성");
                    }
                    else
                    {
                        txtTableName.Focus();
                        txtTableName.SelectAll();
                        SpeedCsl.WriteLine("텍스트에 포커스 생성");
                    }

                }), System.Windows.Threading.DispatcherPriority.Input);
            }

            e.Handled = true;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/YellowUI;component/objects/ucentity.xaml", System.UriKind.Relative);

            #line 1 "..\..\..\objects\ucEntity.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);

            #line default
            #line hidden
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:

            #line 9 "..\..\..\objects\ucEntity.xaml"
            ((YellowUI.objects.ucEntity)(target)).PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.UserControl_PreviewMouseLeftButtonDown);

            #line default
            #line hidden

            #line 9 "..\..\..\objects\ucEntity.xaml"
            ((YellowUI.objects.ucEntity)(target)).PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.UserControl_PreviewMouseLeftButtonUp);

            #line default
            #line hidden

            #line 9 "..\..\..\objects\ucEntity.xaml"
            ((YellowUI.objects.ucEntity)(target)).PreviewMouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.UserControl_PreviewMouseDoubleClick);

            #line default
            #line hidden

            #line 9 "..\..\..\objects\ucEntity.xaml"
            ((YellowUI.objects.ucEntity)(target)).SizeChanged += new System.Windows.SizeChangedEventHandler(this.UserControl_SizeChanged);

            #line default
            #line hidden

            #line 9 "..\..\..\objects\ucEntity.xaml"
            ((YellowUI.objects.ucEntity)(target)).Drop += new System.Windows.DragEventHandler(this.UserControl_Drop);

            #line default
            #line hidden

            #line 10 "..\..\..\objects\ucEntity.xaml"
            ((YellowUI.objects.ucEntity)(target)).PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(this.UserControl_MouseWheel);

            #line default
            #line hidden
            return;
            case 2:
            this.brd = ((System.Windows.Controls.Border)(target));

            #line 32 "..\..\..\objects\ucEntity.xaml"
            this.brd.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Border_MouseLeftButtonDown);

            #line default
            #line hidden
            return;
            case 3:
            this.row1def1 = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 4:
            this.row1def2 = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 5:
            this.row2def = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 6:
            this.row3def = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 7:
            this.col1def = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 8:
            this.col2def = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 9:
            this.col3def = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 10:
            this.col_1def = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 11:
            this.col_2def = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 12:
            this.brdTitle = ((System.Windows.Controls.Border)(target));
            return;
            case 13:
            this.tbNameAndLogical = ((System.Windows.Controls.Border)(target));
            return;
            case 14:
            this.tbTableName = ((System.Windows.Controls.Label)(target));

            #line 371 "..\..\..\objects\ucEntity.xaml"
            this.tbTableName.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.tbTableName_MouseLeftButtonDown);

            #line default
            #line hidden

            #line 371 "..\..\..\objects\ucEntity.xaml"
            this.tbTableName.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.TbTableName_MouseDoubleClick);

            #line default
            #line hidden
            return;
            case 15:
            this.lblCountLabel = ((System.Windows.Controls.Label)(target));

            #line 432 "..\..\..\objects\ucEntity.xaml"
            this.lblCountLabel.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.lblCountLabel_MouseLeftButtonDown);

            #line default
            #line hidden
            return;
            case 16:
            this.lblEntityGroupName = ((System.Windows.Controls.Label)(target));
            return;
            case 17:
            this.viewTableName = ((System.Windows.Controls.Grid)(target));
            return;
            case 18:
            this.txtTableName = ((System.Windows.Controls.TextBox)(target));

            #line 176 "..\..\..\objects\ucEntity.xaml"
            this.txtTableName.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtTableName_KeyDown);

            #line default
            #line hidden

            #line 177 "..\..\..\objects\ucEntity.xaml"
            this.txtTableName.PreviewKeyUp += new System.Windows.Input.KeyEventHandler(this.TxtTableName_PreviewKeyUp);

            #line default
            #line hidden

            #line 177 "..\..\..\objects\ucEntity.xaml"
            this.txtTableName.LostFocus += new System.Windows.RoutedEventHandler(this.txtTableName_LostFocus);

            #line default
            #line hidden
            return;
            case 19:
            this.txtLogicalName = ((System.Windows.Controls.TextBox)(target));

            #line 226 "..\..\..\objects\ucEntity.xaml"
            this.txtLogicalName.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtLogicalName_KeyDown);

            #line default
            #line hidden

            #line 226 "..\..\..\objects\ucEntity.xaml"
            this.txtLogicalName.LostFocus += new System.Windows.RoutedEventHandler(this.txtLogicalName_LostFocus);

            #line default
            #line hidden
            return;
            case 20:
            this.btnClose = ((System.Windows.Controls.Image)(target));

            #line 269 "..\..\..\objects\ucEntity.xaml"
            this.btnClose.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.BtnClose_MouseLeftButtonDown);

            #line default
            #line hidden
            return;
            case 21:
            this.lblMode = ((System.Windows.Controls.Label)(target));

            #line 296 "..\..\..\objects\ucEntity.xaml"
            this.lblMode.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.lblMode_PreviewMouseLeftButtonDown);

            #line default
            #line hidden
            return;
            case 22:
            this.btnEdit = ((System.Windows.Controls.Image)(target));

            #line 380 "..\..\..\objects\ucEntity.xaml"
            this.btnEdit.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.btnEdit_PreviewMouseLeftButtonDown);

            #line default
            #line hidden
            return;
            case 23:
            this.tableAndColHeaderGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 24:
            this.table_head_col1 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 25:
            this.table_head_col2 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 26:
            this.table_head_col3 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 27:
            this.table_head_col4 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 28:
            this.table_head_col5 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 29:
            this.table_head_col6 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 30:
            this.table_head_col7 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 31:
            this.table_head_col8 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 32:
            this.table_head_col9 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 33:
            this.chkHeader = ((System.Windows.Controls.CheckBox)(target));

            #line 94 "..\..\..\objects\ucEntity.xaml"
            this.chkHeader.Click += new System.Windows.RoutedEventHandler(this.checkbox_Click);

            #line default
            #line hidden
            return;
            case 34:
            this.lblHeaderName = ((System.Windows.Controls.Label)(target));
            return;
            case 35:
            this.lblHeaderLogicalName = ((System.Windows.Controls.Label)(target));
            return;
            case 36:
            this.lblHeaderMemo = ((System.Windows.Controls.Label)(target));
            return;
            case 37:
            this.lblHeaderDataType = ((System.Windows.Controls.Label)(target));
            return;
            case 38:
            this.lblHeaderDefault = ((System.Windows.Controls.Label)(target));
            return;
            case 39:
            this.lblHeaderNull = ((System.Windows.Controls.Label)(target));
            return;
            case 40:
            this.lblHeaderIdentity = ((System.Windows.Controls.Label)(target));
            return;
            case 41:
            this.lblHeaderDelete = ((System.Windows.Controls.Label)(target));
            return;
            case 42:
            this.tableheader1 = ((System.Windows.Controls.Border)(target));
            return;
            case 43:
            this.tableheader2 = ((System.Windows.Controls.Border)(target));
            return;
            case 44:
            this.tableheader3 = ((System.Windows.Controls.Border)(target));
            return;
            case 45:
            this.tableheader4 = ((System.Windows.Controls.Border)(target));
            return;
            case 46:
            this.tableheader5 = ((System.Windows.Controls.Border)(target));
            return;
            case 47:
            this.tableheader6 = ((System.Windows.Controls.Border)(target));
            return;
            case 48:
            this.tableheader7 = ((System.Windows.Controls.Border)(target));
            return;
            case 49:
            this.tableheader8 = ((System.Windows.Controls.Border)(target));
            return;
            case 50:
            this.tableheader9 = ((System.Windows.Controls.Border)(target));
            return;
            case 51:
            this.scrollviewer1 = ((System.Windows.Controls.ScrollViewer)(target));

            #line 98 "..\..\..\objects\ucEntity.xaml"
            this.scrollviewer1.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.scrollviewer1_MouseLeftButtonUp);

            #line default
            #line hidden

            #line 98 "..\..\..\objects\ucEntity.xaml"
            this.scrollviewer1.ScrollChanged += new System.Windows.Controls.ScrollChangedEventHandler(this.scrollviewer1_ScrollChanged);

            #line default
            #line hidden
            return;
            case 53:
            this.ColumnsItemsControl = ((System.Windows.Controls.ItemsControl)(target));

            #line 105 "..\..\..\objects\ucEntity.xaml"
            this.ColumnsItemsControl.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.ColumnsItemsControl_MouseLeftButtonDown);

            #line default
            #line hidden
            return;
            case 72:
            this.columCanvas = ((System.Windows.Controls.Canvas)(target));
            return;
            }
            this._contentLoaded = true;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 52:

            #line 598 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Primitives.Track)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.PART_Track_MouseLeftButtonDown);

            #line default
            #line hidden
            break;
            case 54:

            #line 262 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Border)(target)).Loaded += new System.Windows.RoutedEventHandler(this.ItemRowLoaded);

            #line default
            #line hidden
            break;
            case 55:

            #line 599 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.CheckBox)(target)).Checked += new System.Windows.RoutedEventHandler(this.TbCheckbox_Checked);

            #line default
            #line hidden

            #line 600 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.CheckBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.TbCheckbox_PreviewKeyDown);

            #line default
            #line hidden

            #line 601 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.CheckBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.TbCheckbox_LostFocus);

            #line default
            #line hidden
            break;
            case 56:

            #line 630 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.tbIsParentKey_MouseLeftButtonDown);

            #line default
            #line hidden
            break;
            case 57:

            #line 639 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtIsParentKey_KeyDown);

            #line default
            #line hidden

            #line 640 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.TxtIsParentKey_MouseLeftButtonDown);

            #line default
            #line hidden

            #line 641 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.txtIsParentKey_LostFocus);

            #line default
            #line hidden
            break;
            case 58:

            #line 754 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.tbName_MouseLeftButtonDown);

            #line default
            #line hidden
            break;
            case 59:

            #line 763 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtName_KeyDown);

            #line default
            #line hidden

            #line 764 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyUp += new System.Windows.Input.KeyEventHandler(this.TxtName_PreviewKeyUp);

            #line default
            #line hidden

            #line 765 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.txtName_LostFocus);

            #line default
            #line hidden

            #line 766 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).RequestBringIntoView += new System.Windows.RequestBringIntoViewEventHandler(this.TxtName_RequestBringIntoView);

            #line default
            #line hidden
            break;
            case 60:

            #line 786 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.tbMemo_MouseLeftButtonDown);

            #line default
            #line hidden
            break;
            case 61:

            #line 807 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtMemo_KeyDown);

            #line default
            #line hidden

            #line 812 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.txtMemo_LostFocus);

            #line default
            #line hidden
            break;
            case 62:

            #line 812 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Border)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.TbNameAndLogical_MouseLeftButtonDown);

            #line default
            #line hidden
            break;
            case 63:

            #line 821 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.tbDataType_MouseLeftButtonDown);

            #line default
            #line hidden
            break;
            case 64:

            #line 830 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtDataType_KeyDown);

            #line default
            #line hidden

            #line 831 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.TxtDataType_PreviewMouseLeftButtonDown);

            #line default
            #line hidden

            #line 832 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.txtDataType_LostFocus);

            #line default
            #line hidden
            break;
            case 65:

            #line 837 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.tbDefault_MouseLeftButtonDown);

            #line default
            #line hidden
            break;
            case 66:

            #line 847 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtDefault_KeyDown);

            #line default
            #line hidden

            #line 848 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.TxtDefault_PreviewMouseLeftButtonDown);

            #line default
            #line hidden

            #line 849 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.txtDefault_LostFocus);

            #line default
            #line hidden
            break;
            case 67:

            #line 854 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.tbIsNull_MouseLeftButtonDown);

            #line default
            #line hidden
            break;
            case 68:

            #line 864 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtIsNull_KeyDown);

            #line default
            #line hidden

            #line 865 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.TxtIsNull_PreviewMouseLeftButtonDown);

            #line default
            #line hidden

            #line 866 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.txtIsNull_LostFocus);

            #line default
            #line hidden
            break;
            case 69:

            #line 871 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.tbIdentity_MouseLeftButtonDown);

            #line default
            #line hidden
            break;
            case 70:

            #line 880 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.TxtIdentity_PreviewMouseLeftButtonDown);

            #line default
            #line hidden

            #line 881 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.txtIdentity_KeyDown);

            #line default
            #line hidden

            #line 881 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.TextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.txtIdentity_LostFocus);

            #line default
            #line hidden
            break;
            case 71:

            #line 886 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.lblDelete_MouseLeftButtonDown);

            #line default
            #line hidden

            #line 894 "..\..\..\objects\ucEntity.xaml"
            ((System.Windows.Controls.Label)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.lblDelete_PreviewKeyDown);

            #line default
            #line hidden
            break;
            }
        }
    }
}
