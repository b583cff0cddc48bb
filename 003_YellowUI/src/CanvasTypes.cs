using System.Data.Common;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using YellowLib;

namespace YellowUI
{
    // SQL statement kinds the entity context menu generates.
    public enum DDLDMLType { CREATE, SELECT, INSERT, UPDATE, DELETE }

    // Curved relation lines (the Curved line style): cubic Béziers from a parent column to a child column.
    public static class BezierDrawer
    {
        public static Path DrawBezier(Point start, Point end)
        {
            double dx = (end.X - start.X) / 2;
            return Draw(start, new Point(start.X + dx, start.Y), new Point(end.X - dx, end.Y), end);
        }

        // Both ends on left edges: the curve bows out to the left ...
        public static Path DrawLeftCurvedBezier(Point start, Point end)
        {
            double bow = System.Math.Max(40, System.Math.Abs(end.Y - start.Y) / 2);
            return Draw(start, new Point(start.X - bow, start.Y), new Point(end.X - bow, end.Y), end);
        }

        // ... or to the right when the child column lies above the parent column.
        public static Path DrawRightCurvedBezier(Point start, Point end)
        {
            double bow = System.Math.Max(40, System.Math.Abs(end.Y - start.Y) / 2);
            return Draw(start, new Point(start.X + bow, start.Y), new Point(end.X + bow, end.Y), end);
        }

        static Path Draw(Point start, Point c1, Point c2, Point end)
        {
            var figure = new PathFigure { StartPoint = start };
            figure.Segments.Add(new BezierSegment(c1, c2, end, true));
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            return new Path { Data = geometry, Stroke = Brushes.Black, StrokeThickness = 1 };
        }
    }

    // Objects whose data was stored (nothing keeps a record of them).
    public static class SpeedObjectInformation
    {
        public static Task InsertObjData(string objId) => Task.CompletedTask;
    }

    // Suffixes of the names of a box's thumb.
    public static class SpeedObjExtension
    {
        public const string EndThumb = "_thumb";
    }

    // The box and form currently worked on by the layouts.
    public class CurrentDataHub
    {
        public static CurrentDataHub GetInstance { get; } = new CurrentDataHub();
        public FormData CurrentFormData { get; } = new FormData();

        // The container box of the current form; layouts leave its margin alone.
        public class FormData
        {
            public Thumb containerAsThumb { get; set; }
        }
    }

    // Data context of a box placed by the older loaders: the name of its thumb.
    public class MySpeedObject
    {
        public string thumbId { get; set; }
    }

    // Position and size of a tree-line box (read from the line's "treeLineStyle" resource).
    public class StyleModel
    {
        public double X { get; set; }
        public double Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    // Line of the tree view whose box follows the mouse; carries its StyleModel as a resource.
    public class TreeLine : Border { }

    // A box tip of an arrow (the arrow head shape, named after its arrow).
    public class ArrowTip : ArrowLine { }

    // Host of a box's document; a SpeedObj hands out its inner control.
    public class DocumentHost : ContentControl
    {
        public virtual object GetSpeedObject() => Content;
    }

    // What is drawn at one place of the canvas (the canvas only keeps a list of them).
    public class CanvasElementInfo { }
}

namespace YellowUI
{
    // WPF window of the GPT prompt (the canvas creates it; frmGPT2 is the one shown).
    public class frmGPT_wpf : Window { }

    // List box of the tables whose foreign keys reference a base entity, read from the project's database.
    public class ucList : UserControl
    {
        readonly ListView _list = new ListView();
        string _baseEntityName = string.Empty, _connectionString, _provider;

        public ucList() => Content = _list;

        public void ConvertToControl(SpeedObjDataSaveList data) => _baseEntityName = data?.BaseEntityName ?? string.Empty;

        public void SetConnectionInformation(string connectionString, string provider)
        {
            _connectionString = connectionString;
            _provider = provider;
        }

        public void SearchReferencingTables()
        {
            _list.Items.Clear();
            if (string.IsNullOrEmpty(_connectionString) || string.IsNullOrEmpty(_provider)) return;
            DbProviderFactory factory = DbProviderFactories.GetFactory(_provider);
            using (DbConnection connection = factory.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.ConnectionString = _connectionString;
                command.CommandText = _provider.IndexOf("MySql", System.StringComparison.OrdinalIgnoreCase) >= 0
                    ? "SELECT DISTINCT TABLE_NAME FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS WHERE REFERENCED_TABLE_NAME = @name"
                    : "SELECT DISTINCT fk.TABLE_NAME FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS rc JOIN INFORMATION_SCHEMA.TABLE_CONSTRAINTS fk ON fk.CONSTRAINT_NAME = rc.CONSTRAINT_NAME JOIN INFORMATION_SCHEMA.TABLE_CONSTRAINTS pk ON pk.CONSTRAINT_NAME = rc.UNIQUE_CONSTRAINT_NAME WHERE pk.TABLE_NAME = @name";
                DbParameter name = command.CreateParameter();
                name.ParameterName = "@name";
                name.Value = _baseEntityName;
                command.Parameters.Add(name);
                connection.Open();
                using (DbDataReader reader = command.ExecuteReader())
                    while (reader.Read()) _list.Items.Add(reader.GetString(0));
            }
        }

        // The box grows with its rows (22 units a row plus the header).
        public void ListViewSizeChanged() => Height = 30 + 22 * _list.Items.Count;
    }
}

namespace Resources
{
    // One drawn line of the canvas (the canvas only keeps a list of them).
    public class LineItem { }
}
