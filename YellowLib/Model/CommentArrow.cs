using System;
using System.Windows;

// Saved comment-arrow data that Project (here) holds; namespace YellowUI as its callers name it.
namespace YellowUI
{
    // Saved comment arrow: the object and side it starts from, its end point and colour.
    [Serializable]
    public class CommentArrow
    {
        public string ID { get; set; }
        public string parentObjectID { get; set; }
        public TrueLineConnectionPoint parentConnectionPoint { get; set; }
        public double TargetX { get; set; }
        public double TargetY { get; set; }
        public YellowLib.CanvasColor userColor { get; set; }
    }

    // Where a line meets an object: the side, the offset along it and the angle.
    [Serializable]
    public class TrueLineConnectionPoint
    {
        public Point locationForCause { get; set; }
        public Quater quater { get; set; }
        public double point { get; set; }
        public double angle { get; set; }

        [Newtonsoft.Json.JsonIgnore] public string infoString => $"{quater} {point} ({locationForCause.X},{locationForCause.Y}) {angle}";
    }

    // Side of an object: Q0 right, Q1 left, Q2 top, Q3 bottom.
    public enum Quater
    {
        Q0 = 0, Right = 0,
        Q1 = 1, Left = 1,
        Q2 = 2, Top = 2,
        Q3 = 3, Bottom = 3,
    }
}
