using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Newtonsoft.Json;

namespace YellowLib
{
    // A whole diagram as saved in a project file.
    [Serializable]
    public class Project
    {
        public ProjectInfo projectInfo { get; set; } = new ProjectInfo();
        public string FileName { get; set; } = string.Empty;
        public Size CanvasSize { get; set; }
        public CanvasColor CanvasBackgroundColor { get; set; } = new CanvasColor { A = 255, R = 255, G = 255, B = 255 };
        public byte[] CanvasBackground { get; set; }
        public double nowZoom { get; set; } = 1.0;
        public EntityViewStyle lastViewStyle { get; set; } = EntityViewStyle.Default;
        public List<SpeedObjSaveData> SpeedObjSaveDataList { get; set; } = new List<SpeedObjSaveData>();
        public List<EntitySave> EntitySaveList { get; set; } = new List<EntitySave>();
        public List<RefLine> LineList { get; set; } = new List<RefLine>();
        public List<YellowUI.CommentArrow> CmtArrowList { get; set; } = new List<YellowUI.CommentArrow>();
    }

    // Project header: name, author, customer and database engine.
    [Serializable]
    public class ProjectInfo
    {
        public string ProjectName { get; set; } = string.Empty;
        public string CreatedBy { get; set; } = string.Empty;
        public string CustomerName { get; set; } = string.Empty;
        public DatabaseType type { get; set; } = DatabaseType.None;
    }

    // Saved state of one canvas object: kind, place, size and its payload.
    [Serializable]
    public class SpeedObjSaveData
    {
        public SpeedObjType objType { get; set; }
        public string ThumbId { get; set; } = string.Empty;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Entity Entity { get; set; }
        public string memo { get; set; }
        public byte[] Bytes { get; set; }
        public CanvasColor MemoBoxBackgroungColor { get; set; }
        public CanvasColor groupBoxBackgroundColor { get; set; }
        public SpeedObjDataSaveList serializedData { get; set; }

        [JsonIgnore] public string objId => ThumbId;
        [JsonIgnore] public double left => Location.X;
        [JsonIgnore] public double top => Location.Y;
        [JsonIgnore] public double canvasWidth => Size.Width;
        [JsonIgnore] public double canvasHeight => Size.Height;
    }

    // Saved entity box.
    [Serializable]
    public class EntitySave : SpeedObjSaveData
    {
        public EntitySave() { objType = SpeedObjType.Entity; }
    }

    // Saved memo box.
    [Serializable]
    public class Memo : SpeedObjSaveData
    {
        public Memo() { objType = SpeedObjType.Memo; }
    }

    // Serialized payload of a list object, named after the entity it is based on.
    [Serializable]
    public class SpeedObjDataSaveList
    {
        public string BaseEntityName { get; set; } = string.Empty;
    }

    // One undo/redo step of the canvas.
    [Serializable]
    public class HistoryObject
    {
    }

    // Saved relationship line between a parent and a child object.
    [Serializable]
    public class RefLine
    {
        public string Id { get; set; } = string.Empty;
        public string RefLineName { get; set; } = string.Empty;
        public RefLineType refLineType { get; set; }
        public string ParentThumbID { get; set; } = string.Empty;
        public string SlaveThumbID { get; set; } = string.Empty;
        public Point ParentPoint { get; set; }
        public Point SlavePoint { get; set; }
        public IList<Point> Points { get; set; } = new List<Point>();
        public List<KeyPair> KeyPairList { get; set; } = new List<KeyPair>();
        public string PinDisplayMode { get; set; } = "Auto";
        public Point[] Pins { get; set; }

        [JsonIgnore] public RefLineType RefLineType => refLineType;
        [JsonIgnore] public string RefEntityName => ParentThumbID;
        [JsonIgnore] public string RefObjName => SlaveThumbID;
        [JsonIgnore] public RefLine refLine => this;

        // Pins are the line's corner points from the parent end to the child end.
        public void ConstructLinePins() => Pins = new[] { ParentPoint }.Concat(Points ?? new List<Point>()).Concat(new[] { SlavePoint }).ToArray();

        // The line's points as "x,y;x,y;...".
        public string CsvShape() => string.Join(";", (Points ?? new List<Point>()).Select(p => p.X + "," + p.Y));
    }

    // A parent key column and the child column it becomes, for one relationship line.
    [Serializable]
    public class KeyPair
    {
        public KeyPair() { }
        public KeyPair(string parentColumnID, string parentColumnName, string childKeyID, string childKeyName)
        {
            ParentColumnID = parentColumnID;
            ParentColumnName = parentColumnName;
            this.childKeyID = childKeyID;
            this.childKeyName = childKeyName;
        }

        public string ParentColumnID { get; set; }
        public string ParentColumnName { get; set; }
        public string childKeyID { get; set; }
        public string childKeyName { get; set; }

        [JsonIgnore] public string parentColumnID => ParentColumnID;
        [JsonIgnore] public string OID => ParentColumnID;
        [JsonIgnore] public string Value => ParentColumnName;
        [JsonIgnore] public string RealValue => childKeyName;
    }
}
