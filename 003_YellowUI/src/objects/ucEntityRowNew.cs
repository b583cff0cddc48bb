/*
 * A WPF templated control for one column row of a database entity diagram, showing name, memo,
 * data type, default value, nullability and identity info in template labels. Clicking a label
 * opens one shared text box (part l10) on that field, and Enter, Escape or losing focus closes it
 * through the edit methods. Row colors come from brushes that SetTheme fills from a Theme and
 * SetRowColor applies. Key, lock and primary-key state pick those colors, and a DispatcherTimer
 * can flash the row. Data type names are looked up in a per-database list, loaded when
 * SetDatabaseType is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using YellowLib;

namespace YellowUI.objects;
/// <summary>
/// Most state lives in dependency properties, so template bindings can show it. The template part
/// fields below are only set once OnApplyTemplate has run.
/// </summary>
public class ucEntityRowNew : Control
{
    /// <summary>
    /// Raised after the name, memo, default-value or nullability label opens the editor, with the
    /// mouse args; updateByColumnData raises it with null args, so handlers must accept a null e.
    /// </summary>
    public delegate void EntityDataUpdatedEventHandler(object sender, MouseButtonEventArgs e);
    public event EntityDataUpdatedEventHandler EntityDataUpdated;
    /// <summary>
    /// This declaration hides the inherited UIElement.PreviewKeyDown. Subscribers through this type
    /// get the delegate calls made by OnPreviewKeyDown and TextBox_KeyDown, not the routed event.
    /// </summary>
    public delegate void PreviewKeyDownEventHandler(object sender, KeyEventArgs e);
    public event PreviewKeyDownEventHandler PreviewKeyDown;

    public static readonly DependencyProperty ColumnNameProperty = DependencyProperty.Register(
        nameof(ColumnName), typeof(string), typeof(ucEntityRowNew), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty ColumnMemoProperty = DependencyProperty.Register(
        nameof(ColumnMemo), typeof(string), typeof(ucEntityRowNew), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty DataTypeProperty = DependencyProperty.Register(
        nameof(DataType), typeof(string), typeof(ucEntityRowNew), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty DefaultValueProperty = DependencyProperty.Register(
        nameof(DefaultValue), typeof(string), typeof(ucEntityRowNew), new PropertyMetadata(string.Empty));

    /// <summary>
    /// A new row starts as nullable (true); every other flag below defaults to false.
    /// </summary>
    public static readonly DependencyProperty IsNullProperty = DependencyProperty.Register(
        nameof(IsNull), typeof(bool), typeof(ucEntityRowNew), new PropertyMetadata(true));

    public static readonly DependencyProperty IdentityInfoProperty = DependencyProperty.Register(
        nameof(IdentityInfo), typeof(string), typeof(ucEntityRowNew), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty IsPrimaryKeyProperty = DependencyProperty.Register(
        nameof(IsPrimaryKey), typeof(bool), typeof(ucEntityRowNew), new PropertyMetadata(false));
    public static readonly DependencyProperty IsForeignKeyProperty = DependencyProperty.Register(
        nameof(IsForeignKey), typeof(bool), typeof(ucEntityRowNew), new PropertyMetadata(false));

    /// <summary>
    /// Nullable so a three-state check can be held; UpdateDataTypeOnlyChecked acts only when it is
    /// exactly true.
    /// </summary>
    public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
        nameof(IsChecked), typeof(bool?), typeof(ucEntityRowNew), new PropertyMetadata(false));

    /// <summary>
    /// Set by BeginEdit and cleared by EndEdit or Escape; TextBox_LostFocus reads it to decide
    /// whether a commit is still pending.
    /// </summary>
    public static readonly DependencyProperty IsEditingProperty = DependencyProperty.Register(
        nameof(IsEditing), typeof(bool), typeof(ucEntityRowNew), new PropertyMetadata(false));

    /// <summary>
    /// Bubbling, so an ancestor such as the owning entity can handle deletes for all its rows in
    /// one place.
    /// </summary>
    public static readonly RoutedEvent DeleteRequestedEvent = EventManager.RegisterRoutedEvent(
        "DeleteRequested", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ucEntityRowNew));

    private Label headerLabel;

    /// <summary>
    /// Template parts l1 to l6 are stored by OnApplyTemplate and stay null if the template lacks
    /// them; ShowValidColumnNames and clearEditMode use them directly.
    /// </summary>
    private Label columnNameLabel;

    private Label columnMemoLabel;

    private Label dataTypeLabel;

    private Label defaultValueLabel;

    private Label isNullLabel;

    private Label identityInfoLabel;

    private Label deleteLabel;

    private CheckBox checkBox;

    private TextBox editTextBox;

    /// <summary>
    /// SQLITE has no case in LoadDataTypes, so the type list stays empty until SetDatabaseType
    /// selects a listed database.
    /// </summary>
    private DatabaseType _DatabaseType = DatabaseType.SQLITE;

    private List<DataType> _DataTypes = new List<DataType>();

    /// <summary>
    /// The column model behind the row; UpdateDataTypeText checks it for null, while clearEditMode
    /// and UpdateDataTypeByUserDataType expect it set.
    /// </summary>
    private EntityColumn _Column;

    private ucEntity parentEntity;

    private SpeedCanvas parentCanvas;

    /// <summary>
    /// Backs DataTypeLock; while true, label clicks open no editor, and SetTheme paints primary-key
    /// rows with the foreign colors.
    /// </summary>
    private bool isLock;

    internal bool isRowActive;

    private bool isSelected;

    /// <summary>
    /// Default palette, replaced wholesale by SetTheme; the _EL brushes are the highlight used
    /// while blinking.
    /// </summary>
    private SolidColorBrush _ForeignBackground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF5F5F5"));

    private SolidColorBrush _ForeignForeground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF3d3d3d"));

    private SolidColorBrush _Background = new SolidColorBrush(Colors.White);

    private SolidColorBrush _Foreground = new SolidColorBrush(Colors.Black);

    private SolidColorBrush _ELBackground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF4f8ecb"));

    private SolidColorBrush _ELForeground = new SolidColorBrush(Colors.Red);

    private SolidColorBrush _BorderLine = new SolidColorBrush(Colors.Black);

    private SolidColorBrush _ELBorderLine = new SolidColorBrush(Colors.Black);

    private SolidColorBrush _PrimaryBackground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF3d3d3d"));

    private SolidColorBrush _PrimaryForeground = new SolidColorBrush(Colors.Black);

    private DispatcherTimer _blinktimer;

    private bool isChildRow;

    private Theme _Theme;

    /// <summary>
    /// Flipped on each blink tick to alternate between highlight and theme colors.
    /// </summary>
    private bool upward;

    private bool isEditlock;

    /// <summary>
    /// Which field the shared edit box is bound to; None means no edit is open, and EndEdit and
    /// clearEditMode switch on it.
    /// </summary>
    private FocusedColumnType _focusedcolumntype = FocusedColumnType.None;

    /// <summary>
    /// WPF bindings and XAML set the dependency property directly without this wrapper, so logic
    /// added to a setter would be skipped for them.
    /// </summary>
    public string ColumnName
    {
        get
        {//这里是获取数据
            return (string)GetValue(ColumnNameProperty);
        }
        set
        {
            SetValue(ColumnNameProperty, value);//这里是设置值的
        }
    }

    public string ColumnMemo
    {
        get
        {
            return (string)GetValue(ColumnMemoProperty);
        }
        set
        {
            SetValue(ColumnMemoProperty, value);
        }
    }

    public string DataType
    {
        get
        {
            return (string)GetValue(DataTypeProperty);
        }
        set
        {
            SetValue(DataTypeProperty, value);
        }
    }

    public string DefaultValue
    {
        get
        {
            return (string)GetValue(DefaultValueProperty);
        }
        set
        {
            SetValue(DefaultValueProperty, value);
        }
    }

    public bool IsNull
    {
        get
        {
            return (bool)GetValue(IsNullProperty);
        }
        set
        {
            SetValue(IsNullProperty, value);
        }
    }

    public string IdentityInfo
    {
        get
        {
            return (string)GetValue(IdentityInfoProperty);
        }
        set
        {
            SetValue(IdentityInfoProperty, value);
        }
    }

    public bool IsPrimaryKey
    {
        get
        {
            return (bool)GetValue(IsPrimaryKeyProperty);
        }
        set
        {
            SetValue(IsPrimaryKeyProperty, value);
        }
    }

    public bool IsForeignKey
    {
        get
        {
            return (bool)GetValue(IsForeignKeyProperty);
        }
        set
        {
            SetValue(IsForeignKeyProperty, value);
        }
    }

    public bool? IsChecked
    {
        get
        {
            return (bool?)GetValue(IsCheckedProperty);
        }
        set
        {
            SetValue(IsCheckedProperty, value);
        }
    }

    public bool IsEditing
    {
        get
        {
            return (bool)GetValue(IsEditingProperty);
        }
        set
        {
            SetValue(IsEditingProperty, value);
        }
    }

    public event RoutedEventHandler DeleteRequested
    {
        add
        {
            AddHandler(DeleteRequestedEvent, value);
        }
        remove
        {
            RemoveHandler(DeleteRequestedEvent, value);
        }
    }
    /// <summary>
    /// Raised on this element, so it bubbles up from the row to its ancestors.
    /// </summary>
    protected virtual void OnDeleteRequested()
    {
        RoutedEventArgs e = new RoutedEventArgs(DeleteRequestedEvent);
        RaiseEvent(e);
    }

    // The default look (Themes/Generic.xaml), set directly: an assembly ThemeInfo attribute would stop Mono reading this assembly's WinForms resources.
    static readonly ResourceDictionary GenericTheme = new ResourceDictionary { Source = new Uri("/YellowUI;component/themes/generic.xaml", UriKind.Relative) };
    /// <summary>
    /// 初始化
    /// </summary>
    static ucEntityRowNew()
    {
        // Makes WPF look for a style keyed by this type instead of the base Control style.
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ucEntityRowNew), new FrameworkPropertyMetadata(typeof(ucEntityRowNew)));
    }

    public ucEntityRowNew()
    {
        // Only fills in the default style when none was set, so a style given by the caller wins.
        if (Style == null) Style = (Style)GenericTheme[typeof(ucEntityRowNew)];
        // At construction the type is still SQLITE, so nothing loads here; SetDatabaseType loads
        // the real list.
        LoadDataTypes();//预加载所有数据类型
        // Created stopped; only ERRORCHECK_BlinkStart starts it, and each 400 ms tick flips the
        // row color once.
        _blinktimer = new DispatcherTimer();
        _blinktimer.Interval = TimeSpan.FromMilliseconds(400.0);
        _blinktimer.Tick += _blinktimer_Tick;
    }
    /// <summary>
    /// Replaces the whole list with the provider's list. A database type without a case keeps the
    /// previous list, so going from MSSQL to SQLITE leaves the MSSQL types in place.
    /// </summary>
    private void LoadDataTypes()
    {
        switch (_DatabaseType)
        {
            case DatabaseType.ORACLE8:
                _DataTypes = DataTypeList.Oracle8DataTypes();
                break;
            case DatabaseType.ORACLE9I10G11G:
                _DataTypes = DataTypeList.Oracle9i10g11gDataTypes();
                break;
            case DatabaseType.MSSQL:
                _DataTypes = DataTypeList.GetMSSQLDataTypes();
                break;
            case DatabaseType.MYSQL:
                _DataTypes = DataTypeList.GetMySQLDataTypes();
                break;
        }
    }

    /// <summary>
    /// Call before UpdateDataTypeByUserDataType, because FindDataType searches this list;
    /// clearEditMode also reads the type for the 30-character name limit.
    /// </summary>
    internal void SetDatabaseType(DatabaseType databasetype)
    {
        _DatabaseType = databasetype;
        LoadDataTypes();//预加载所有数据类型
    }

    /// <summary>
    /// The setter uses template part l18 directly, so it needs the template applied. Unlocking
    /// restores the normal colors even on a primary-key row.
    /// </summary>
    internal bool DataTypeLock
    {
        get
        {
            return isLock;
        }
        set
        {
            isLock = value;
            if (value)
            {
                (GetTemplateChild("l18") as CheckBox).Visibility = Visibility.Hidden;
                SetRowColor(_ForeignBackground, _ForeignForeground);
                return;
            }
            (GetTemplateChild("l18") as CheckBox).Visibility = Visibility.Visible;
            SetRowColor(_Background, _Foreground);
        }
    }

    /// <summary>
    /// Each part is wired only if it exists with the expected control type, so a template missing a
    /// part leaves that feature inactive. A template applied again hooks handlers on the new parts.
    /// </summary>
    public override void OnApplyTemplate()
    {
        MessageBox.Show("ucEntityRowNew:");

        base.OnApplyTemplate();

        if (GetTemplateChild("l1") is Label)
        {
            columnNameLabel = GetTemplateChild("l1") as Label;
            columnNameLabel.MouseLeftButtonDown += new MouseButtonEventHandler(ColumnNameLabel_MouseLeftButtonDown);
        }
        if (GetTemplateChild("l2") is Label)
        {
            columnMemoLabel = GetTemplateChild("l2") as Label;
            columnMemoLabel.MouseLeftButtonDown += new MouseButtonEventHandler(ColumnMemoLabel_MouseLeftButtonDown);
        }
        if (GetTemplateChild("l3") is Label)
        {
            dataTypeLabel = GetTemplateChild("l3") as Label;
            dataTypeLabel.MouseLeftButtonDown += new MouseButtonEventHandler(DataTypeLabel_MouseLeftButtonDown);
        }
        if (GetTemplateChild("l4") is Label)
        {
            defaultValueLabel = GetTemplateChild("l4") as Label;
            defaultValueLabel.MouseLeftButtonDown += new MouseButtonEventHandler(DefaultValueLabel_MouseLeftButtonDown);
        }
        if (GetTemplateChild("l5") is Label)
        {
            isNullLabel = GetTemplateChild("l5") as Label;
            isNullLabel.MouseLeftButtonDown += new MouseButtonEventHandler(IsNullLabel_MouseLeftButtonDown);
        }
        if (GetTemplateChild("l6") is Label)
        {
            identityInfoLabel = GetTemplateChild("l6") as Label;
            identityInfoLabel.MouseLeftButtonDown += new MouseButtonEventHandler(IdentityInfoLabel_MouseLeftButtonDown);
        }
        if (GetTemplateChild("l18") is CheckBox)
        {
            checkBox = GetTemplateChild("l18") as CheckBox;
            checkBox.Click += delegate (object sender, RoutedEventArgs args)
            {
            };
        }
        // The delete button raises the bubbling DeleteRequested instead of removing the row
        // itself.
        if (GetTemplateChild("l9") is Button)
        {
            deleteLabel = GetTemplateChild("l9") as Label;
            (GetTemplateChild("l9") as Button).Click += delegate
            {
                OnDeleteRequested();
            };
        }
        // Enter commits, Escape cancels, and leaving the box commits if an edit is still open.
        if (GetTemplateChild("l10") is TextBox)
        {
            editTextBox = GetTemplateChild("l10") as TextBox;
            editTextBox.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            editTextBox.LostFocus += new RoutedEventHandler(TextBox_LostFocus);
        }

        MessageBox.Show("ucEntityRowNew");
    }

    internal void SetColumn(EntityColumn column)
    {
    }

    /// <summary>
    /// The text box edits one field at a time, and the field is recorded first so EndEdit knows
    /// where to write. Newlines become carriage returns for display and are turned back in EndEdit,
    /// so "a\nb" shows as "a\rb" and is stored again as "a\nb". Focus plus SelectAll make typing
    /// replace the old value.
    /// </summary>
    private void BeginEdit(FocusedColumnType focusedColumnType)
    {
        _focusedcolumntype = focusedColumnType;
        IsEditing = true;
        if (GetTemplateChild("l10") is TextBox textBox)
        {
            textBox.Visibility = Visibility.Visible;
            switch (focusedColumnType)
            {
                case FocusedColumnType.ColumnName:
                    textBox.Text = ColumnName.Replace("\n", "\r");
                    break;
                case FocusedColumnType.ColumnMemo:
                    textBox.Text = ColumnMemo.Replace("\n", "\r");
                    break;
                case FocusedColumnType.DataType:
                    textBox.Text = DataType;
                    break;
                case FocusedColumnType.DefaultValue:
                    textBox.Text = DefaultValue;
                    break;
                case FocusedColumnType.IsNull:
                    // Nullability is shown as "Y" when true and as empty text when false.
                    textBox.Text = (IsNull ? "Y" : "");
                    break;
                case FocusedColumnType.IdentityInfo:
                    textBox.Text = IdentityInfo;
                    break;
            }
            textBox.Focus();
            textBox.SelectAll();
        }
    }
    /// <summary>
    /// Only name, memo, default value and identity info are written back, so text typed for
    /// DataType or IsNull is not stored. The DataType property is then rebuilt from _Column, which
    /// overwrites any displayed type text.
    /// </summary>
    private void EndEdit()
    {
        if (GetTemplateChild("l10") is TextBox textBox)
        {
            switch (_focusedcolumntype)
            {
                case FocusedColumnType.ColumnName:
                    ColumnName = textBox.Text.Replace("\r", "\n");
                    break;
                case FocusedColumnType.ColumnMemo:
                    ColumnMemo = textBox.Text.Replace("\r", "\n");
                    break;
                case FocusedColumnType.DefaultValue:
                    DefaultValue = textBox.Text.Replace("\r", "\n");
                    break;
                case FocusedColumnType.IdentityInfo:
                    IdentityInfo = textBox.Text;
                    break;
            }
            textBox.Visibility = Visibility.Collapsed;
        }
        IsEditing = false;
        _focusedcolumntype = FocusedColumnType.None;
        UpdateDataTypeText();
    }
    /// <summary>
    /// In WPF Key.Return and Key.Enter are the same value, so the second test matches the same key.
    /// </summary>
    private void TextBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Return || e.Key == Key.Enter)
        {
            EndEdit();
        }
        else if (e.Key == Key.Escape)
        {
            // Escape hides the box and clears IsEditing before focus moves. The LostFocus that
            // follows then finds no open edit and writes nothing back.
            if (GetTemplateChild("l10") is TextBox textBox)
            {
                textBox.Visibility = Visibility.Collapsed;
            }
            IsEditing = false;
            _focusedcolumntype = FocusedColumnType.None;
        }
        // The key is still passed on after local handling, so owners can react to Enter, Escape or
        // arrow keys.
        if (PreviewKeyDown != null)
        {
            PreviewKeyDown(this, e);
        }
    }
    internal void RefreshRow()
    {
    }
    /// <summary>
    /// The IsEditing test stops a second commit after Enter has already closed the edit.
    /// </summary>
    private void TextBox_LostFocus(object sender, RoutedEventArgs e)
    {
        if (IsEditing)
        {
            EndEdit();
        }
    }

    /// <summary>
    /// The row index is read from the part of Name after the first underscore: "row_3" and
    /// "row_3_4" give 3. A name without an underscore or with a non-number there throws inside the
    /// try, so rowIndex keeps its old value; with a null _Column the null is returned.
    /// </summary>
    internal EntityColumn GetColumn()
    {
        try
        {
            _Column.rowIndex = int.Parse(Name.Split('_')[1]);
        }
        catch
        {

        }
        return _Column;
    }
    /// <summary>
    /// Names are joined one per line, and the same tooltip goes on all six labels and the edit box.
    /// An empty list gives an empty tooltip, and the template parts must exist.
    /// </summary>
    internal void ShowValidColumnNames(List<string> columnNames)
    {
        string toolTip = string.Join(Environment.NewLine, columnNames);
        columnNameLabel.ToolTip = toolTip;
        columnMemoLabel.ToolTip = toolTip;
        dataTypeLabel.ToolTip = toolTip;
        defaultValueLabel.ToolTip = toolTip;
        isNullLabel.ToolTip = toolTip;
        identityInfoLabel.ToolTip = toolTip;
        editTextBox.ToolTip = toolTip;
    }
    /// <summary>
    /// Reads the check box part itself, not the IsChecked property used by
    /// UpdateDataTypeOnlyChecked.
    /// </summary>
    public bool? GetChecked()
    {
        return (GetTemplateChild("l18") as CheckBox).IsChecked;
    }
    internal void setIsChecked(bool? ischecked)
    {
        (GetTemplateChild("l18") as CheckBox).IsChecked = ischecked;
    }
    internal void SetEditable(bool editable)
    {
    }
    /// <summary>
    /// With UseSize and UseDigit, type DECIMAL, size 10 and scale 2 give "DECIMAL(10,2)". With
    /// UseSize only, VARCHAR and 50 give "VARCHAR(50)"; otherwise just the name is shown, and empty
    /// text when no column is set.
    /// </summary>
    private void UpdateDataTypeText()
    {
        string text = string.Empty;
        if (_Column != null)
        {
            if (_Column.TypeInfo.TypeName.UseSize && _Column.TypeInfo.TypeName.UseDigit)
            {
                text = $"{_Column.TypeInfo.TypeName.Name}({_Column.TypeInfo.DefaultSize},{_Column.TypeInfo.DecimalSize})";
            }
            else if (_Column.TypeInfo.TypeName.UseSize)
            {
                text = $"{_Column.TypeInfo.TypeName.Name}({_Column.TypeInfo.DefaultSize})";
            }
            else
            {
                text = _Column.TypeInfo.TypeName.Name;
            }
        }
        DataType = text;
    }
    /// <summary>
    /// Stops any blink first, which restores the theme colors. It returns false when the edit box
    /// is Hidden; otherwise it writes the text into both the label or property and _Column, hides
    /// and empties the box, and returns true.
    /// </summary>
    public bool clearEditMode()
    {
        if (_blinktimer.IsEnabled)
        {
            ERRORCHECK_BlinkStop();
        }
        if (editTextBox.Visibility == Visibility.Hidden)
        {
            isEditlock = false;
            return false;
        }
        switch (_focusedcolumntype)
        {
            case FocusedColumnType.ColumnName:
                ColumnName = editTextBox.Text.Replace("\r", "\n");
                // For Oracle 9i/10g/11g, a name over 30 characters is cut after a warning, so a
                // 35-character name keeps its first 30.
                if (_DatabaseType == DatabaseType.ORACLE9I10G11G && ColumnName.Length > 30)
                {
                    MessageBox.Show("Caution\nstring.Length max value = 30\nname cut to 30 digits.");
                    ColumnName = ColumnName.ToString().Substring(0, 30);
                }
                columnNameLabel.Visibility = Visibility.Visible;
                _Column.Name = editTextBox.Text;
                break;
            case FocusedColumnType.ColumnMemo:
                columnMemoLabel.Content = editTextBox.Text.Replace("\r", "\n");
                columnMemoLabel.Visibility = Visibility.Visible;
                _Column.Description = editTextBox.Text;
                break;
            // A data type edit only makes the label visible again; the typed text is not stored.
            case FocusedColumnType.DataType:
                dataTypeLabel.Visibility = Visibility.Visible;
                break;
            case FocusedColumnType.DefaultValue:
                defaultValueLabel.Content = editTextBox.Text.Replace("\r", "\n");
                defaultValueLabel.Visibility = Visibility.Visible;
                _Column.TypeInfo.Default = editTextBox.Text;
                break;
            case FocusedColumnType.IsNull:
                isNullLabel.Content = editTextBox.Text;
                isNullLabel.Visibility = Visibility.Visible;
                break;
            case FocusedColumnType.IdentityInfo:
                identityInfoLabel.Content = editTextBox.Text;
                identityInfoLabel.Visibility = Visibility.Visible;
                break;
        }
        editTextBox.Text = string.Empty;
        editTextBox.Visibility = Visibility.Hidden;
        _focusedcolumntype = FocusedColumnType.None;
        isEditlock = false;
        // Refreshes the type text from _Column after the edit.
        UpdateDataTypeText();
        return true;
    }
    /// <summary>
    /// Any open edit is committed before subscribers are notified with null event args. IsEditing
    /// is left true afterwards.
    /// </summary>
    public void updateByColumnData()
    {
        clearEditMode();
        UpdateDataTypeText();
        IsEditing = true;
        if (EntityDataUpdated != null)
        {
            EntityDataUpdated(this, null);
        }
    }

    /// <summary>
    /// Used for bulk changes across rows: only rows whose IsChecked is true take the type; false
    /// and null are skipped.
    /// </summary>
    public void UpdateDataTypeOnlyChecked(usefulDataType selectedType)
    {
        if (IsChecked == true)
        {
            UpdateDataTypeByUserDataType(selectedType);
        }
    }

    /// <summary>
    /// Copies every field of the chosen type into _Column.TypeInfo. The type name is resolved
    /// against the current _DataTypes, and an unknown name gives a DataType with an empty name.
    /// Primary-key colors are applied here regardless of the lock.
    /// </summary>
    public void UpdateDataTypeByUserDataType(usefulDataType selectedType)
    {
        _Column.TypeInfo.TypeName = FindDataType(selectedType.TypeName);
        _Column.TypeInfo.PrimaryKey = selectedType.isPrimary;
        _Column.TypeInfo.Increment = selectedType.increment;
        _Column.TypeInfo.Seed = selectedType.seed;
        _Column.TypeInfo.IdentityProperty = selectedType.isIdentity;
        _Column.TypeInfo.DefaultSize = selectedType.width;
        _Column.TypeInfo.DecimalSize = selectedType.scale;
        _Column.TypeInfo.AllowNull = selectedType.isNull;
        _Column.TypeInfo.Default = selectedType.Default;
        if (selectedType.isPrimary)
        {
            IsPrimaryKey = true;
            SetRowColor(_PrimaryBackground, _PrimaryForeground);
        }
        else
        {
            IsPrimaryKey = false;
            SetRowColor(_Background, _Foreground);
        }

        if (selectedType.isIdentity)
        {
            // With seed 1 and increment 1 the identity text becomes "1, 1".
            IdentityInfo = string.Format("{0}, {1}", selectedType.seed, selectedType.increment);
        }
        else
        {
            IdentityInfo = string.Empty;
        }
        IsNull = selectedType.isNull;

        string text = string.Empty;
        // Same formatting as UpdateDataTypeText, applied to the type just copied in.
        if (_Column.TypeInfo.TypeName.UseSize && _Column.TypeInfo.TypeName.UseDigit)
        {
            text = $"{_Column.TypeInfo.TypeName.Name}({_Column.TypeInfo.DefaultSize},{_Column.TypeInfo.DecimalSize})";
        }
        else if (_Column.TypeInfo.TypeName.UseSize)
        {
            text = $"{_Column.TypeInfo.TypeName.Name}({_Column.TypeInfo.DefaultSize})";
        }
        else
        {
            text = _Column.TypeInfo.TypeName.Name;
        }
        DataType = text;
    }

    /// <summary>
    /// Linear scan with exact, case-sensitive matching, where the first match wins. The fallback is
    /// never null, so callers can read its Name safely.
    /// </summary>
    private DataType FindDataType(string typeName)
    {
        foreach (DataType dataType in _DataTypes)
        {
            if (dataType.Name == typeName)
            {
                return dataType;
            }
        }
        return new DataType(string.Empty);
    }

    /// <summary>
    /// Child rows take the Secondary palette and others the Primary one. Primary-key rows then use
    /// the foreign colors when locked and the primary colors otherwise, while other rows always get
    /// the normal colors. The method runs to the end before returning, so the unawaited calls in
    /// this file have already applied the colors. _Theme must be set before blinking starts, since
    /// the blink methods reuse it.
    /// </summary>
    public async Task SetTheme(Theme theme, bool isChild)
    {
        _Theme = theme;
        isChildRow = isChild;
        if (isChild)
        {
            _Background = new SolidColorBrush(_Theme.Secondary.Background);
            _Foreground = new SolidColorBrush(_Theme.Secondary.Foreground);

            _PrimaryBackground = new SolidColorBrush(_Theme.Secondary.PrimaryBackground);
            _PrimaryForeground = new SolidColorBrush(_Theme.Secondary.PrimaryForeground);

            _ForeignBackground = new SolidColorBrush(_Theme.Secondary.ForeignBackground);
            _ForeignForeground = new SolidColorBrush(_Theme.Secondary.ForeignForeground);

            setRowCanvasTheme(_Theme.Secondary.BorderLine);
        }
        else
        {
            _Background = new SolidColorBrush(_Theme.Primary.Background);
            _Foreground = new SolidColorBrush(_Theme.Primary.Foreground);

            _PrimaryBackground = new SolidColorBrush(_Theme.Primary.PrimaryBackground);
            _PrimaryForeground = new SolidColorBrush(_Theme.Primary.PrimaryForeground);

            _ForeignBackground = new SolidColorBrush(_Theme.Primary.ForeignBackground);
            _ForeignForeground = new SolidColorBrush(_Theme.Primary.ForeignForeground);

            setRowCanvasTheme(_Theme.Primary.BorderLine);
        }
        if (IsPrimaryKey)
        {
            bool temp = isLock;
            if (temp)
            {
                SetRowColor(_ForeignBackground, _ForeignForeground);
            }
            else
            {
                SetRowColor(_PrimaryBackground, _PrimaryForeground);
            }
        }
        else
        {
            SetRowColor(_Background, _Foreground);
        }
        await Task.CompletedTask;
    }

    /// <summary>
    /// Only the border brush is stored; the blink tick uses it as the highlight foreground.
    /// </summary>
    private void setRowCanvasTheme(Color borderLine)
    {
        _BorderLine = new SolidColorBrush(borderLine);
    }

    private void SetRowColor(SolidColorBrush background, SolidColorBrush foreground)
    {
        Background = background;
        Foreground = foreground;
    }

    /// <summary>
    /// The width passed on is the entity width minus 19, or the row's ActualWidth minus 19 when
    /// entityWidth is zero or less. For example 200 gives 181, and 0 with an ActualWidth of 150
    /// gives 131.
    /// </summary>
    public async Task SetEntityStyle(EntityViewStyle style, double entityWidth = 0)
    {
        ApplyEntityStyle(style, (entityWidth <= 0) ? (base.ActualWidth - 19.0) : (entityWidth - 19.0));
    }

    private async Task ApplyEntityStyle(EntityViewStyle style, double width)
    {
        await Task.CompletedTask;
    }

    /// <summary>
    /// IsNull is toggled at once without opening the editor; every other field opens the shared
    /// edit box.
    /// </summary>
    public void SelectRow(FocusedColumnType type)
    {
        switch (type)
        {
            case FocusedColumnType.ColumnName:
                BeginEdit(FocusedColumnType.ColumnName);
                break;
            case FocusedColumnType.ColumnMemo:
                BeginEdit(FocusedColumnType.ColumnMemo);
                break;
            case FocusedColumnType.DataType:
                BeginEdit(FocusedColumnType.DataType);
                break;
            case FocusedColumnType.DefaultValue:
                BeginEdit(FocusedColumnType.DefaultValue);
                break;
            case FocusedColumnType.IsNull:
                IsNull = !IsNull;
                break;
            case FocusedColumnType.IdentityInfo:
                BeginEdit(FocusedColumnType.IdentityInfo);
                break;
        }
    }

    public void SetFocus(FocusedColumnType focusedColumnType)
    {
        SelectRow(focusedColumnType);
    }

    /// <summary>
    /// Preview events tunnel, so keys typed into the edit box reach this forwarding before the
    /// box's own KeyDown.
    /// </summary>
    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
        base.OnPreviewKeyDown(e);
        if (PreviewKeyDown != null)
        {
            PreviewKeyDown(this, e);
        }
    }

    /// <summary>
    /// Starts the 400 ms flashing; it runs until ERRORCHECK_BlinkStop or clearEditMode stops it.
    /// </summary>
    public void ERRORCHECK_BlinkStart(string columnType)
    {
        _blinktimer.Start();
    }

    /// <summary>
    /// Restores the theme colors after stopping, so the row does not stay in the highlight color.
    /// </summary>
    public void ERRORCHECK_BlinkStop()
    {
        _blinktimer.Stop();
        SetTheme(_Theme, isChildRow);
    }

    /// <summary>
    /// upward starts false, so the first tick repaints the theme colors and the second shows the
    /// highlight. One full flash cycle takes 800 ms.
    /// </summary>
    private void _blinktimer_Tick(object sender, EventArgs e)
    {
        if (upward)
        {
            SetRowColor(_ELBackground, _BorderLine);
            upward = false;
        }
        else
        {
            SetTheme(_Theme, isChildRow);
            upward = true;
        }
    }

    /// <summary>
    /// Call last: afterwards the timer and the type list are null, so clearEditMode,
    /// updateByColumnData and the blink methods can no longer run.
    /// </summary>
    public void ClearAllMemory()
    {
        _blinktimer.Stop();
        // The handler is unhooked before the reference is dropped, so no later tick can reach this
        // row.
        _blinktimer.Tick -= _blinktimer_Tick;
        _blinktimer = null;
        parentCanvas = null;
        _DataTypes.Clear();
        _DataTypes = null;
        _ForeignBackground = null;
        _ForeignForeground = null;
        _Background = null;
        _Foreground = null;
        parentEntity = null;
        _PrimaryBackground = null;
        _PrimaryForeground = null;
    }

    public void setParent(ucEntity p)
    {
        parentEntity = p;
    }

    public void SetCanvasParent(SpeedCanvas cv)
    {
        parentCanvas = cv;
    }
    /// <summary>
    /// Locked rows ignore clicks. Otherwise the editor opens before subscribers are notified, so
    /// they see IsEditing already true.
    /// </summary>
    private void ColumnNameLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (!isLock)
        {
            BeginEdit(FocusedColumnType.ColumnName);
            if (EntityDataUpdated != null)
            {
                EntityDataUpdated(this, e);
            }
        }
    }
    private void ColumnMemoLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (!isLock)
        {
            BeginEdit(FocusedColumnType.ColumnMemo);
            if (EntityDataUpdated != null)
            {
                EntityDataUpdated(this, e);
            }
        }
    }
    /// <summary>
    /// Unlike the name, memo, default value and nullability clicks, this one opens the editor
    /// without raising EntityDataUpdated.
    /// </summary>
    private void DataTypeLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (!isLock)
        {
            BeginEdit(FocusedColumnType.DataType);
        }
    }
    private void DefaultValueLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (!isLock)
        {
            BeginEdit(FocusedColumnType.DefaultValue);
            if (EntityDataUpdated != null)
            {
                EntityDataUpdated(this, e);
            }
        }
    }

    /// <summary>
    /// The box is filled before the toggle, so it shows the old value: IsNull true shows "Y" and
    /// then becomes false. EndEdit does not write IsNull back, so the toggle stands.
    /// </summary>
    private void IsNullLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (!isLock)
        {
            BeginEdit(FocusedColumnType.IsNull);
            IsNull = !IsNull;
            if (EntityDataUpdated != null)
            {
                EntityDataUpdated(this, e);
            }
        }
    }

    private void IdentityInfoLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (!isLock)
        {
            BeginEdit(FocusedColumnType.IdentityInfo);
        }
    }
}
