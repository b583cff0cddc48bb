using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using YellowLib;

namespace YellowUI
{
    // Relation line between two boxes: a polyline through Points with an arrow head at its end; carries its saved RefLine.
    public class ArrowPolyline : Shape
    {
        public PointCollection Points { get; set; } = new PointCollection();
        public double ArrowLength { get; set; } = 10;
        public RefLine refLine { get; set; } = new RefLine();
        public ArrowEnds ArrowEnds { get; set; } = ArrowEnds.End;
        public bool ArrowEnabled { get; set; } = true;
        public RefLineRightButtonClickMode RightClcikMode { get; set; }

        // the saved line's fields, under the names the canvas pieces use
        public string ParentThumbID { get => refLine.ParentThumbID; set => refLine.ParentThumbID = value; }
        public string SlaveThumbID { get => refLine.SlaveThumbID; set => refLine.SlaveThumbID = value; }
        public RefLineType refLineType { get => refLine.refLineType; set => refLine.refLineType = value; }
        public List<KeyPair> KeyPairList { get => refLine.KeyPairList; set => refLine.KeyPairList = value; }
        public string RefLineName { get => refLine.RefLineName; set => refLine.RefLineName = value; }
        public Point ParentPoint { get => refLine.ParentPoint; set { if (refLine.ParentPoint == value) return; refLine.ParentPoint = value; ParentCoordinateChanged?.Invoke(this, EventArgs.Empty); } }
        public Point SlavePoint { get => refLine.SlavePoint; set { if (refLine.SlavePoint == value) return; refLine.SlavePoint = value; SlaveCoordinateChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler ParentCoordinateChanged, SlaveCoordinateChanged;

        // the boxes the line runs between (set when it is routed) and the child entity's name
        public Thumb StartThumb { get; set; }
        public Thumb EndThumb { get; set; }
        public Thumb _fromThumb => StartThumb;
        public Thumb _toThumb => EndThumb;
        public FrameworkElement Source => StartThumb;
        public string fillTo { get; set; }
        public bool IsOneOne => refLineType == RefLineType.One1;
        public List<Rectangle> keyPairConnectionRectangleList { get; } = new List<Rectangle>();
        public bool CheckStartThumbOrEndThumb(string thumbName) => ParentThumbID == thumbName || SlaveThumbID == thumbName;

        // Draws the line again after Points changed.
        public void UpdateBindings() { InvalidateMeasure(); InvalidateVisual(); }

        // The canvas the line is drawn on; DrawLine routes the line again between its boxes there.
        internal static SpeedCanvas HostCanvas(DependencyObject node)
        {
            while (node != null && !(node is SpeedCanvas)) node = VisualTreeHelper.GetParent(node) ?? LogicalTreeHelper.GetParent(node);
            return node as SpeedCanvas;
        }
        public void DrawLine() => HostCanvas(this)?.RedrawLine(this);
        // the child entity's column that this line created (its RefLineName is the line's Id)
        public EntityColumn childColumn => HostCanvas(this)?.EntityBox(SlaveThumbID)?._EntityInfo.ColumnList.FirstOrDefault(c => c.RefLineName == refLine.Id);

        public void Dispose() => (Parent as System.Windows.Controls.Panel)?.Children.Remove(this);
        public string ParentEntityThumbID => ParentThumbID;
        public string ParentTextBlockText => ParentThumbID;
        public string HeadAttachedSpeedObjName => ParentThumbID;
        public string srcID => ParentThumbID;
        public string childEntityThumbID => SlaveThumbID;

        protected override Geometry DefiningGeometry
        {
            get
            {
                var g = new StreamGeometry();
                if (Points.Count < 2) return g;
                using (var c = g.Open())
                {
                    c.BeginFigure(Points[0], false, false);
                    c.PolyLineTo(Points.Skip(1).ToList(), true, true);
                    if (ArrowEnabled && (ArrowEnds == ArrowEnds.End || ArrowEnds == ArrowEnds.Both))
                        ArrowLine.AddHead(c, Points[Points.Count - 2], Points[Points.Count - 1], ArrowLength);
                    if (ArrowEnabled && (ArrowEnds == ArrowEnds.Start || ArrowEnds == ArrowEnds.Both))
                        ArrowLine.AddHead(c, Points[1], Points[0], ArrowLength);
                }
                g.Freeze();
                return g;
            }
        }
    }

    // Comment arrow from a box to a free point: a straight line with an arrow head at (X2, Y2).
    public class ArrowLine : Shape
    {
        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
        public double ArrowLength { get; set; } = 12;
        public string parentObjectID { get; set; }
        public TrueLineConnectionPoint parentConnectionPoint { get; set; }

        public void UpdateBindings() { InvalidateMeasure(); InvalidateVisual(); }

        protected override Geometry DefiningGeometry
        {
            get
            {
                var g = new StreamGeometry();
                using (var c = g.Open())
                {
                    c.BeginFigure(new Point(X1, Y1), false, false);
                    c.LineTo(new Point(X2, Y2), true, true);
                    AddHead(c, new Point(X1, Y1), new Point(X2, Y2), ArrowLength);
                }
                g.Freeze();
                return g;
            }
        }

        // Two strokes from the tip back along the line, 30 degrees either side.
        internal static void AddHead(StreamGeometryContext c, Point from, Point tip, double length)
        {
            Vector v = from - tip;
            if (v.Length == 0) return;
            v.Normalize();
            v *= length;
            var left = new Matrix(); left.Rotate(30);
            var right = new Matrix(); right.Rotate(-30);
            c.BeginFigure(tip + v * left, false, false);
            c.LineTo(tip, true, true);
            c.LineTo(tip + v * right, true, true);
        }
    }

    public enum ArrowEnds { None, Start, End, Both }

    // What a right click on a relation line does.
    public enum RefLineRightButtonClickMode { Matching, RearrangeOnly, MatchingAndRearrangeAutomatic }

    // End mark of a relation line at a box edge (the parent's bar or the child's crow foot), drawn as a rectangle of its size.
    public class RefLineShape : Shape
    {
        protected override Geometry DefiningGeometry => new RectangleGeometry(new Rect(0, 0, Width > 0 ? Width : 0, Height > 0 ? Height : 0));
    }

    public class RefLineParentShape : RefLineShape { }
    public class RefLineSlaveShape : RefLineShape { }

    // Loop line of a relation from an entity to itself, drawn through Points.
    public class SelfLine : ArrowPolyline
    {
        public string ParentThumbName { get => ParentThumbID; set => ParentThumbID = SlaveThumbID = value; }
    }
    public class SelfShapeBack : SelfLine { }

    // Line drawn through points (the pieces' other name for a plain polyline of the canvas).
    public class YellowPolyline : ArrowPolyline { }
}
