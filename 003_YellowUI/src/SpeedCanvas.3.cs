/*
 * Handles left clicks on the canvas, resetting selection and starting a rubber-band selection, and
 * builds the Thumb controls that hold SpeedObj shapes. ResetCanvasSelection and
 * SpeedCanvas_MouseLeftButtonDown share one reset sequence. It hides comment-line handles,
 * restores the selected reference line's look, hides the two Forms popups and the size handles,
 * refreshes lines attached to each selected thumb, then empties _selectedThumbs. The mouse handler
 * also inserts a pending object, opens the selection rectangle and runs the click action. Both
 * thumb builders wrap one SpeedObj in a template, wire the drag and mouse handlers, add the thumb
 * to mainCanvas, and register it in _thumbTable and _thumbs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using YellowLib;
using YellowUI.objects;

namespace YellowUI;
/// <summary>
/// Interaction logic for SpeedCanvas.xaml
/// </summary>
public partial class SpeedCanvas : UserControl
{
	/// <summary>
	/// Runs the same reset as a canvas click but inserts nothing and opens no selection rectangle;
	/// it finishes by calling clearSelectBox instead.
	/// </summary>
	private void ResetCanvasSelection()
	{
		YellowLib.SpeedCsl.WriteLine("15763 Single D5 Release mode");
		// Handles stay up only when _commentLineClickCount is exactly 1, the value
		// CmtLine_MouseLeftButtonDown leaves after one click on a line; any other count hides
		// them, and the count is then reset to 0.
		if (_commentLineClickCount != 1)
		{
			_lineStartHandle.Visibility = Visibility.Hidden;
			_lineEndHandle.Visibility = Visibility.Hidden;
		}
		_commentLineClickCount = 0;
		Focus();
		_canvasClicked = true;
		_isDraggingRefLine = false;
		// Returns the deselected reference line to its normal thickness and to the dash pattern of
		// its type; Normal lines keep whatever StrokeDashArray they already have.
		if (_selectedRefLine != null)
		{
			_selectedRefLine.StrokeThickness = _refLineStrokeThinkess;
			switch (_selectedRefLine.refLineType)
			{
			case RefLineType.Normal:
				break;
			case RefLineType.Dashed:
				// Dash values are multiples of the stroke thickness, so 2, 4 draws two units of
				// line, then a four-unit gap.
				_selectedRefLine.StrokeDashArray = new DoubleCollection { 2.0, 4.0 };
				break;
			case RefLineType.DashDot:
				_selectedRefLine.StrokeDashArray = new DoubleCollection { 4.0, 2.0, 1.0, 2.0 };
				break;
			}
		}
		_selectedRefLine = null;
		_pendingClickCount--;
		_isBatchLoading = false;
		// Each popup is cast to a Windows Forms Control and hidden; any exception is swallowed so
		// the reset carries on.
		try
		{
			((System.Windows.Forms.Control)_cvFrmSelector).Hide();
			((System.Windows.Forms.Control)_cvFrmIdentityConfig).Hide();
		}
		catch
		{
		}
		YellowLib.SpeedCsl.WriteLine("15826 Single D5 select object...");
		// This may not hide anything, since HideSizeHandles skips one call when
		// _skipHideHandlesCount is positive.
		HideSizeHandles();
		YellowLib.SpeedCsl.WriteLine("15839 Single D5 End select object...");
		YellowLib.SpeedCsl.WriteLine("15852 Single D5 c0 {c0z}");
		if (_trackClicks)
		{
			_trackedClickCount++;
		}
		YellowLib.SpeedCsl.WriteLine("15865 Single D5 get whether it has a select object");
		YellowLib.SpeedCsl.WriteLine("15878 Single D5 line count " + _selectedThumbs.Count);
		if (_selectedThumbs.Count > 0)
		{
			YellowLib.SpeedCsl.WriteLine("15923 Single D5 The size of the file selection object is " + _selectedThumbs.Count);
			// The SpeedObj lookup sits outside the try, so each selected thumb is expected to have
			// a matching entry in speedObjList for First to find.
			foreach (Thumb n in _selectedThumbs)
			{
				speedObjList.Where((SpeedObj c) => c.ParentThumb == n).First().hideSizeChrome();
				try
				{
					using IEnumerator<ArrowPolyline> enumerator2 = (from c in refLineList
																		 where c.Name.Contains(n.Name)
																		 select c).GetEnumerator();
					while (enumerator2.MoveNext())
					{
						ArrowPolyline arrowPolyline = enumerator2.Current;
						YellowLib.SpeedCsl.WriteLine("15990 Single D5 line:" + arrowPolyline.Name);
						_ = UpdateConnectedLinesAsync(n.Name);
					}
				}
				catch (Exception)
				{
				}
			}
			// Raised once after all selected thumbList are processed, and only when something was
			// selected.
			this.OnAfterSizeChange?.Invoke(this, null);
		}
		YellowLib.SpeedCsl.WriteLine("16007 Single D5 Single selection object finished...");
		// The selection list is emptied only after the events above, so OnAfterSizeChange handlers
		// still see the selected thumbs.
		_selectedThumbs.Clear();
		ClearSelectionMarkers();
		_isMultiSelecting = false;
		clearSelectBox();
	}

	/// <summary>
	/// An open comment arrow or an unknown database type ends the handler before any selection
	/// state changes.
	/// </summary>
	private void SpeedCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		// A comment arrow started on a box ends at this click (SpeedCanvas.15.xaml.cs).
		if (parentBox)
		{
			EndCommentArrow(sender, e);
			return;
		}
		YellowLib.SpeedCsl.WriteLine("15763 Single D5 Release mode");
		if (_parentProject.type == DatabaseType.UNKNOW)
		{
			OnDatabaseNotSelected();
			return;
		}
		YellowLib.SpeedCsl.WriteLine("15763 Single D5 Release mode");
		if (_commentLineClickCount != 1)
		{
			_lineStartHandle.Visibility = Visibility.Hidden;
			_lineEndHandle.Visibility = Visibility.Hidden;
		}
		_commentLineClickCount = 0;
		Focus();
		_canvasClicked = true;
		_isDraggingRefLine = false;
		if (_selectedRefLine != null)
		{
			_selectedRefLine.StrokeThickness = _refLineStrokeThinkess;
			switch (_selectedRefLine.refLineType)
			{
			case RefLineType.Normal:
				break;
			case RefLineType.Dashed:
				_selectedRefLine.StrokeDashArray = new DoubleCollection { 2.0, 4.0 };
				break;
			case RefLineType.DashDot:
				_selectedRefLine.StrokeDashArray = new DoubleCollection { 4.0, 2.0, 1.0, 2.0 };
				break;
			}
		}
		_selectedRefLine = null;
		_pendingClickCount--;
		_isBatchLoading = false;
		try
		{
			((System.Windows.Forms.Control)_cvFrmSelector).Hide();
			((System.Windows.Forms.Control)_cvFrmIdentityConfig).Hide();
		}
		catch
		{
		}
		YellowLib.SpeedCsl.WriteLine("15826 Single D5 select object...");
		HideSizeHandles();
		YellowLib.SpeedCsl.WriteLine("15839 Single D5 End select object...");
		// Counts changes made by this click, one for an insert and one for the click action;
		// NotifyCanvasChanged fires only if the count is above zero.
		int num = 0;
		// In insert mode every object's size chrome is hidden first, so only the new object can
		// show chrome. The new thumb is placed at _insertPosition, then insert mode and the cursor
		// are reset.
		if (_isInsertMode)
		{
			foreach (SpeedObj c in speedObjList)
			{
				c.hideSizeChrome();
			}
			string name = CreateSpeedObjectThumb(_insertObjectType);
			_isInsertMode = false;
			Cursor = null;
			_edited = true;
			num++;
		}
		YellowLib.SpeedCsl.WriteLine("15852 Single D5 c0 {c0z}");
		if (_trackClicks)
		{
			_trackedClickCount++;
		}
		YellowLib.SpeedCsl.WriteLine("15865 Single D5 get whether it has a select object");
		YellowLib.SpeedCsl.WriteLine("15878 Single D5 line count " + _selectedThumbs.Count);
		if (_selectedThumbs.Count > 0)
		{
			// A lone selected thumb goes through SelectSingleThumb before the shared per-thumb
			// loop.
			if (_selectedThumbs.Count == 1)
			{
				SelectSingleThumb(_selectedThumbs[0]);
			}
			YellowLib.SpeedCsl.WriteLine("15923 Single D5 The size of the file selection object is " + _selectedThumbs.Count);
			foreach (Thumb item in _selectedThumbs)
			{
				speedObjList.Where((SpeedObj _c) => _c.ParentThumb == item).First().hideSizeChrome();
				try
				{
					using IEnumerator<ArrowPolyline> enumerator3 = (from c in refLineList
																		 where c.Name.Contains(item.Name)
																		 select c).GetEnumerator();
					while (enumerator3.MoveNext())
					{
						ArrowPolyline arrowPolyline = enumerator3.Current;
						YellowLib.SpeedCsl.WriteLine("15990 Single D5 line:" + arrowPolyline.Name);
						_ = UpdateConnectedLinesAsync(item.Name);
					}
				}
				catch (Exception)
				{
				}
			}
			this.OnAfterSizeChange?.Invoke(this, null);
		}
		YellowLib.SpeedCsl.WriteLine("16007 Single D5 Single selection object finished...");
		_selectedThumbs.Clear();
		ClearSelectionMarkers();
		ClearSelectionState();
		try
		{
			// GetPosition failures fall back to the canvas origin, so the rectangle still gets a
			// start point.
			_selectionStartPoint = e.GetPosition(mainCanvas);
		}
		catch
		{
			_selectionStartPoint = new Point(0.0, 0.0);
		}
		try
		{
			_selectionRectangle.StrokeThickness = 1.0;
			_selectionRectangle.Stroke = new SolidColorBrush(Colors.Black);
			// An alpha of 100 out of 255 makes the band a translucent near-black overlay.
			_selectionRectangle.Fill = new SolidColorBrush(Color.FromArgb(100, 1, 1, 1));
			// Adding an element that already has a parent throws, and the catch then skips the
			// rest of this setup.
			mainCanvas.Children.Add(_selectionRectangle);
			_isSelectionBoxCompleted = false;
			Canvas.SetLeft(_selectionRectangle, _selectionStartPoint.X);
			Canvas.SetTop(_selectionRectangle, _selectionStartPoint.Y);
			// Keeps the rubber band above every object; created objects use zIndexCode and line
			// handles 99999, both lower.
			Canvas.SetZIndex(_selectionRectangle, 9999999);
			// The rectangle starts at the click point with zero size.
			_selectionRectangle.Width = 0.0;
			_selectionRectangle.Height = 0.0;
		}
		catch (Exception)
		{
		}
		_isMultiSelecting = false;
		// The click action needs both the enable flag and _clickActionMode equal to 1.
		if (_isClickActionEnabled && _clickActionMode == 1)
		{
			RunCanvasClickAction(e);
			num++;
		}
		if (!_isBatchLoading)
		{
			foreach (ucEntity item2 in GetucEntityList())
			{
				item2.ClearHighlight();
			}
		}
		if (num > 0)
		{
			NotifyCanvasChanged();
		}
	}

	/// <summary>
	/// Walks up the logical tree, not the visual tree, starting at the child's parent, so the child
	/// itself is never returned. It yields the nearest ancestor of type T, or null at the root.
	/// </summary>
	public static T FindLogicalParent<T>(DependencyObject child) where T : DependencyObject
	{
		DependencyObject parent;
		for (parent = LogicalTreeHelper.GetParent(child); parent != null && !(parent is T); parent = LogicalTreeHelper.GetParent(parent))
		{
		}
		return parent as T;
	}

	private string GetCallerMethodName()
	{
		// Frame 0 is this method and frame 1 its caller, so frame 2 names the caller's caller. The
		// fallback text is used when that frame or its method is unavailable.
		return new StackTrace().GetFrame(2)?.GetMethod()?.Name ?? "16020 Single D5 unknow";
	}

	/// <summary>
	/// Centres the two endpoint handles on the clicked line's ends: with X1 = 100 and a handle
	/// ActualWidth of 10, the left edge goes to 95. A handle not yet laid out has ActualWidth 0 and
	/// sits with its corner on the point.
	/// </summary>
	private void CmtLine_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		_commentLineClickCount++;
		ArrowLine arrowLine = sender as ArrowLine;
		_selectedCommentLine = arrowLine;
		Canvas.SetLeft(_lineStartHandle, arrowLine.X1 - _lineStartHandle.ActualWidth / 2.0);
		Canvas.SetTop(_lineStartHandle, arrowLine.Y1 - _lineStartHandle.ActualHeight / 2.0);
		Canvas.SetLeft(_lineEndHandle, arrowLine.X2 - _lineEndHandle.ActualWidth / 2.0);
		Canvas.SetTop(_lineEndHandle, arrowLine.Y2 - _lineEndHandle.ActualHeight / 2.0);
		Canvas.SetZIndex(_lineStartHandle, 99999);
		Canvas.SetZIndex(_lineEndHandle, 99999);
		_lineStartHandle.Visibility = Visibility.Visible;
		_lineEndHandle.Visibility = Visibility.Visible;
	}

	/// <summary>
	/// Hides only handles 5 to 8 and empties _selectionMarkers; HideSizeHandles covers all eight.
	/// </summary>
	private void ClearSelectionMarkers()
	{
		_selectionMarkers.Clear();
		_sizeHandle7.Visibility = Visibility.Hidden;
		_sizeHandle6.Visibility = Visibility.Hidden;
		_sizeHandle5.Visibility = Visibility.Hidden;
		_sizeHandle8.Visibility = Visibility.Hidden;
	}

	private void HideSizeHandles()
	{
		// A positive _skipHideHandlesCount works as a one-shot skip: whatever its value, one call
		// is skipped and the count drops to 0.
		if (_skipHideHandlesCount > 0)
		{
			_skipHideHandlesCount = 0;
			return;
		}
		_sizeHandle1.Visibility = Visibility.Hidden;
		_sizeHandle2.Visibility = Visibility.Hidden;
		_sizeHandle3.Visibility = Visibility.Hidden;
		_sizeHandle4.Visibility = Visibility.Hidden;
		_sizeHandle5.Visibility = Visibility.Hidden;
		_sizeHandle6.Visibility = Visibility.Hidden;
		_sizeHandle7.Visibility = Visibility.Hidden;
		_sizeHandle8.Visibility = Visibility.Hidden;
	}

	/// <summary>
	/// Rebuilds a thumb from saved data at its stored name, size and location. An Entity whose data
	/// fails the cast is logged and still built with an empty name at (0,0). A Memo cast is not
	/// guarded, and other types are read only when objinfo is a SpeedObjSaveData.
	/// </summary>
	private string CreateThumbFromSaved(SpeedObjType getSpeedObjectType, object objinfo)
	{
		_currentObjectType = getSpeedObjectType;
		Thumb thumb = new Thumb();
		string shapeName = string.Empty;
		Point location = new Point(0.0, 0.0);
		if (getSpeedObjectType == SpeedObjType.Entity)
		{
			YellowLib.SpeedCsl.WriteLine("16035 Single D5 Open and insert an icon into the body");
			try
			{
				SpeedObjSaveData entitySave = (SpeedObjSaveData)objinfo;
				thumb.Name = entitySave.ThumbId;
				thumb.Width = entitySave.Size.Width;
				thumb.Height = entitySave.Size.Height;
				// The shape name is the thumb id without its prefix, so thumb_42 becomes 42.
				shapeName = entitySave.ThumbId.Replace("thumb_", "");
				location = entitySave.Location;
			}
			catch (Exception ex2)
			{
				YellowLib.SpeedCsl.WriteLine(ex2.Message);
			}
		}
		if (getSpeedObjectType == SpeedObjType.Memo)
		{
			SpeedObjSaveData memo = (SpeedObjSaveData)objinfo;
			thumb.Name = memo.ThumbId;
			thumb.Width = memo.Size.Width;
			thumb.Height = memo.Size.Height;
			shapeName = memo.ThumbId.Replace("thumb_", "");
			location = memo.Location;
		}
		// Photos, group boxes and project cards are restored the same way from their saved data.
		if (getSpeedObjectType != SpeedObjType.Entity && getSpeedObjectType != SpeedObjType.Memo && objinfo is SpeedObjSaveData other)
		{
			thumb.Name = other.ThumbId;
			thumb.Width = other.Size.Width;
			thumb.Height = other.Size.Height;
			shapeName = other.ThumbId.Replace("thumb_", "");
			location = other.Location;
		}
		// The table is keyed by thumb name, so a repeated name replaces the earlier entry.
		_thumbTable[thumb.Name] = thumb;
		_currentThumb = thumb;
		ControlTemplate controlTemplate = new ControlTemplate();
		FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(SpeedObj));
		frameworkElementFactory.Name = shapeName;
		if (!_isBatchLoading)
		{
			// Outside batch loading, invoking an empty delegate at Render priority blocks until
			// queued work of higher priority has run.
			thumb.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
		}
		frameworkElementFactory.SetValue(FrameworkElement.NameProperty, shapeName);
		frameworkElementFactory.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Sobj_MouseLeftButtonDown));
		frameworkElementFactory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(SpeedObjectLoaded));
		controlTemplate.VisualTree = frameworkElementFactory;
		thumb.Template = controlTemplate;
		RotateTransform rotateTransform = new RotateTransform();
		rotateTransform.Angle = 0.0;
		thumb.RenderTransform = rotateTransform;
		// The rotation starts at zero and turns about the thumb's centre, since the origin is
		// relative (0.5, 0.5).
		thumb.RenderTransformOrigin = new Point(0.5, 0.5);
		thumb.DragStarted += Thumb_DragStarted;
		thumb.DragDelta += Thumb_DragDelta;
		thumb.MouseEnter += Thumb_MouseEnter;
		thumb.MouseLeave += Thumb_MouseLeave;
		thumb.PreviewMouseLeftButtonDown += Thumb_PreviewMouseLeftButtonDown;
		thumb.PreviewMouseUp += Thumb_PreviewMouseUp;
		thumb.MouseLeftButtonDown += Thumb_MouseLeftButtonDown;
		mainCanvas.Children.Add(thumb);
		// Restored thumbList get no Z index and no right-click handler, unlike newly created ones.
		Canvas.SetLeft(thumb, location.X);
		Canvas.SetTop(thumb, location.Y);
		_thumbs.Add(thumb);
		return thumb.Name;
	}

	private string CreateSpeedObjectThumb(SpeedObjType getSpeedObjectType)
	{
		_currentObjectType = getSpeedObjectType;
		Thumb thumb = new Thumb();
		// The thumb and its shape share one tick-based suffix: ticks 123 give thumb_123 and
		// shapes_123.
		string text = DateTime.Now.Ticks.ToString();
		thumb.Name = "thumb_" + text;
		thumb.Width = _newObjectSize.Width;
		thumb.Height = _newObjectSize.Height;
		_thumbTable[thumb.Name] = thumb;
		_currentThumb = thumb;
		ControlTemplate controlTemplate = new ControlTemplate();
		FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(SpeedObj));
		string text2 = "shapes_" + text;
		frameworkElementFactory.Name = text2;
		frameworkElementFactory.SetValue(FrameworkElement.NameProperty, text2);
		frameworkElementFactory.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Sobj_MouseLeftButtonDown));
		frameworkElementFactory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(SpeedObjectLoaded));
		controlTemplate.VisualTree = frameworkElementFactory;
		thumb.Template = controlTemplate;
		RotateTransform rotateTransform = new RotateTransform();
		rotateTransform.Angle = 0.0;
		thumb.RenderTransform = rotateTransform;
		thumb.RenderTransformOrigin = new Point(0.5, 0.5);
		thumb.DragStarted += Thumb_DragStarted;
		thumb.DragDelta += Thumb_DragDelta;
		thumb.MouseEnter += Thumb_MouseEnter;
		thumb.MouseLeave += Thumb_MouseLeave;
		thumb.MouseRightButtonDown += Thumb_MouseRightButtonDown;
		thumb.PreviewMouseLeftButtonDown += Thumb_PreviewMouseLeftButtonDown;
		thumb.PreviewMouseUp += Thumb_PreviewMouseUp;
		thumb.MouseLeftButtonDown += Thumb_MouseLeftButtonDown;
		mainCanvas.Children.Add(thumb);
		Canvas.SetLeft(thumb, _insertPosition.X);
		Canvas.SetTop(thumb, _insertPosition.Y);
		// Each new object gets the next Z index and stacks above earlier ones: zIndexCode 5
		// becomes 6 for this thumb.
		zIndexCode++;
		Canvas.SetZIndex(thumb, zIndexCode);
		// Backgrounds still raise zIndexCode, then sink to -99999 so they stay below every other
		// object.
		if (getSpeedObjectType == SpeedObjType.Background)
		{
			Canvas.SetZIndex(thumb, -99999);
		}
		_thumbs.Add(thumb);
		return thumb.Name;
	}
}
