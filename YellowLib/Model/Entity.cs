using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace YellowLib
{
    // Base of the model objects that a WPF view binds to.
    [Serializable]
    public abstract class NotifyObject : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChangedInternal(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            OnPropertyChangedInternal(propertyName);
        }
    }

    // A table of the ER model.
    [Serializable]
    public class Entity : NotifyObject
    {
        string _name = string.Empty, _description = string.Empty;
        bool _isTableNameEditing, _isEntityEditingModeNow;

        public Entity() { }
        public Entity(string name, string description) { _name = name; _description = description; }

        public string Name { get => _name; set => Set(ref _name, value); }
        public string Description { get => _description; set => Set(ref _description, value); }
        public string ObjectName { get; set; } = string.Empty;
        public string ColumnFirstString { get; set; } = string.Empty;
        public ObservableCollection<EntityColumn> ColumnList { get; set; } = new ObservableCollection<EntityColumn>();
        public ObservableCollection<Entity> ParentEntityList { get; set; } = new ObservableCollection<Entity>();
        public double MaxNameWidth { get; set; }
        public double MaxLogicalWidth { get; set; }

        [JsonIgnore] public bool IsTableNameEditing { get => _isTableNameEditing; set => Set(ref _isTableNameEditing, value); }
        [JsonIgnore] public bool isEntityEditingModeNow { get => _isEntityEditingModeNow; set => Set(ref _isEntityEditingModeNow, value); }
        [JsonIgnore] public ObservableCollection<EntityColumn> EntityColumns => ColumnList;

        // Tells the view that the table name and description changed.
        public void UpdateTableDisplayText()
        {
            OnPropertyChangedInternal(nameof(Name));
            OnPropertyChangedInternal(nameof(Description));
        }

        public int GetColumnNameMaxLength() => ColumnList.Count == 0 ? 0 : ColumnList.Max(c => (c.Name ?? string.Empty).Length);

        // The key columns that a relationship line of any type carries to the child.
        public List<EntityColumn> getPKList(RefLineType refLineType) => ColumnList.Where(c => c.isParentKey || c.TypeInfo.PrimaryKey).ToList();
    }

    // A column of an entity.
    [Serializable]
    public class EntityColumn : NotifyObject
    {
        string _name = string.Empty, _description = string.Empty, _dataTypeString = string.Empty, _identityString = string.Empty;
        bool _isNull = true, _isParentKey, _isIdentityFK, _isChecked;
        bool _isNameEditing, _isDescriptionEditing, _isDataTypeEditing, _isDefaultValueEditing, _isNullEditing, _isIdentityEditing, _isParentKeyEditing, _isEntityEditingModeNow;

        public string ID { get; set; } = string.Empty;
        public string ParentColumnID { get; set; } = string.Empty;
        public string RefLineName { get; set; } = string.Empty;
        public string updateTick { get; set; } = string.Empty;
        public int rowIndex { get; set; }
        public ColumnTypeInfo TypeInfo { get; set; } = new ColumnTypeInfo();

        public string Name { get => _name; set => Set(ref _name, value); }
        public string Description { get => _description; set => Set(ref _description, value); }
        public string DataTypeString { get => _dataTypeString; set => Set(ref _dataTypeString, value); }
        public string IdentityString { get => _identityString; set => Set(ref _identityString, value); }
        public bool IsNull { get => _isNull; set => Set(ref _isNull, value); }
        public bool isParentKey { get => _isParentKey; set => Set(ref _isParentKey, value); }
        public bool isIdentityFK { get => _isIdentityFK; set => Set(ref _isIdentityFK, value); }
        public bool IsChecked { get => _isChecked; set => Set(ref _isChecked, value); }

        [JsonIgnore] public bool IsNameEditing { get => _isNameEditing; set => Set(ref _isNameEditing, value); }
        [JsonIgnore] public bool IsDescriptionEditing { get => _isDescriptionEditing; set => Set(ref _isDescriptionEditing, value); }
        [JsonIgnore] public bool IsDataTypeEditing { get => _isDataTypeEditing; set => Set(ref _isDataTypeEditing, value); }
        [JsonIgnore] public bool IsDefaultValueEditing { get => _isDefaultValueEditing; set => Set(ref _isDefaultValueEditing, value); }
        [JsonIgnore] public bool IsNullEditing { get => _isNullEditing; set => Set(ref _isNullEditing, value); }
        [JsonIgnore] public bool IsIdentityEditing { get => _isIdentityEditing; set => Set(ref _isIdentityEditing, value); }
        [JsonIgnore] public bool IsParentKeyEditing { get => _isParentKeyEditing; set => Set(ref _isParentKeyEditing, value); }
        [JsonIgnore] public bool isEntityEditingModeNow { get => _isEntityEditingModeNow; set => Set(ref _isEntityEditingModeNow, value); }

        [JsonIgnore] public string OrgID => ID;
        [JsonIgnore] public string DefaultValue => TypeInfo.Default;
    }

    // List helpers the callers use on ObservableCollection columns.
    public static class CollectionExtensions
    {
        public static int FindIndex<T>(this Collection<T> list, Predicate<T> match)
        {
            for (int i = 0; i < list.Count; i++) if (match(list[i])) return i;
            return -1;
        }
    }

    // Data type, size, key, null and identity settings of one column.
    [Serializable]
    public class ColumnTypeInfo
    {
        public DataType TypeName { get; set; } = new DataType(string.Empty);
        public long Size { get; set; }
        public long DefaultSize { get; set; }
        public long DecimalSize { get; set; }
        public bool useSize { get; set; }
        public bool useMAX { get; set; }
        public bool PrimaryKey { get; set; }
        public bool AllowNull { get; set; } = true;
        public bool IdentityProperty { get; set; }
        public int Seed { get; set; }
        public int Increment { get; set; }
        public string Default { get; set; } = string.Empty;
        public string finalString { get; set; } = string.Empty;

        // The type as written in DDL, e.g. "varchar(50)", "decimal(10,2)", "nvarchar(MAX)" or "int".
        public override string ToString()
        {
            string name = TypeName?.Name ?? string.Empty;
            if (useMAX) return name + "(MAX)";
            bool size = useSize || (TypeName?.UseSize ?? false);
            if (size && (TypeName?.UseDigit ?? false)) return $"{name}({DefaultSize},{DecimalSize})";
            return size ? $"{name}({DefaultSize})" : name;
        }
    }
}
