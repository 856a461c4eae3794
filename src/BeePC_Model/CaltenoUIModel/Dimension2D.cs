/*
 * Builds the WPF shapes for a linear dimension between P1 and P2: a main line shifted along
 * DirectionVector by LineDirectionDistance, two extension lines, two 45-degree ticks, and a
 * TextBlock label with a TextBox laid over it for editing. Callers set properties, call
 * CreateDimension, then add DimensionElements to a Canvas, since positions are set through
 * Canvas.SetLeft/SetTop. Clicking the label's middle Run shows the TextBox. Losing focus with
 * changed text raises DimensionDataChanging, which handlers may cancel, then DimensionDataChanged.
 * The label's three Runs are bound to this object's properties and refresh through
 * PropertyChanged.
 */
using BeePC_ResourceLibrary.CommonLibrary;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BeePC_Model.CaltenoUIModel
{ 
	public class Dimension2D : INotifyPropertyChanged
    {

		/// <summary>
		/// Label made of three Runs: left text, the value, right text. The TextBox sits at the same
		/// canvas spot and is visible only while MiddleVisibility is Visible.
		/// </summary>
		private TextBlock _textblock;
		private TextBox _textbox;
		private Inline _linemiddle;
		/// <summary>
		/// Raw value captured when editing starts. It is restored on cancel or Escape and parsed as
		/// the old value in the changed args.
		/// </summary>
		private string _oldvalue;
		private string _lefttopContent;
		private string _middleConent;
		private string _rightBottomConent;
		private string _tip;
		private Visibility _middleVisibility;

		private const int _radius = 8;
		/// <summary>
		/// Angle of P1→P2 in degrees, 0 to 90, from GetAngle; used to rotate the label.
		/// </summary>
		private double _angle;

		public Brush Stroke { get;set; } = Brushes.Black;
		public double LineDirectionDistance { get; private set; } = 800;

		private double _thickness = 1.0d;
		
		#region 事件
		public event EventHandler<DimensionDataChangedEventArgs> DimensionDataChanged;
		public event EventHandler<DimensionDataChangingEventArgs> DimensionDataChanging;
		#endregion
        
		#region 属性

		public List<UIElement> DimensionElements { get; private set; }
		
		public string LeftTopConent
		{
			get => _lefttopContent;
			set
			{
				if (_lefttopContent != value)
				{
					this._lefttopContent = value;
					this.OnPropertyChanged("LeftTopConent");
				}
			}
		}
		
		/// <summary>
		/// The getter rounds the stored raw string, so "12.6" reads as "13", and a null field reads
		/// as "0".
		/// </summary>
		public string MiddleConent
		{
			get
			{
				if (_middleConent != null)
				{
					// 每次取数据前四舍五入
					return Math.Round(double.Parse(_middleConent)).ToString();
				}
				return "0";
			}
			set
			{
				if (_middleConent != value)
				{

					double num = 0;
					// Non-numeric input is ignored and leaves the stored value unchanged.
					if (!double.TryParse(value, out num))
					{
						return;
					}
					if (_middleConent != value)
					{
						_middleConent = value;
						// The field keeps the raw string, but the TextBox shows the rounded form.
						_textbox.Text = Math.Round(double.Parse(_middleConent)).ToString();
						this.OnPropertyChanged("MiddleConent");
					}
				}
			}
		}
		
		public string RightBottomConent
		{
			get => _rightBottomConent;
			set
			{
				if (_rightBottomConent != value)
				{
					this._rightBottomConent = value;
					this.OnPropertyChanged("RightBottomConent");
				}
			}
		}
		
		public string Tip
		{
			get => _tip;
			set
			{
				if (_tip != value)
				{
					this._tip = value;
					this.OnPropertyChanged("Tip");
				}
			}
		}
		
		public Visibility MiddleVisibility
		{
			get => _middleVisibility;
			set
			{
				if (_middleVisibility != value)
				{
					this._middleVisibility = value;
					this.OnPropertyChanged("MiddleVisibility");
				}
			}
		}
		
		public Point P1 { get; private set; }
		public Point P2 { get; private set; }
		/// <summary>
		/// Reads and writes the TextBox, so it is usable only after Initialize has created it.
		/// </summary>
		public bool IsReadOnly { get => _textbox.IsReadOnly; set => _textbox.IsReadOnly = value; }
		/// <summary>
		/// Sizes derived from thickness: with thickness 1, head width is 3, head length 18 and
		/// DistanceOut 15.
		/// </summary>
		public double DistanceOut { get => this.DimensionHeadWidth*5; }
		public double DimensionHeadWidth { get => _thickness * 3; }
		public double DimensionHeadLength { get => DimensionHeadWidth * 6; }
		public double DimensionWidth { get=> _thickness; }
		public double FontSize
		{
			get => _textblock.FontSize; 
			set
			{
				_textblock.FontSize = value;
				_textbox.FontSize = value/10.0f;
				// The TextBox font is set to a tenth and scaled back up tenfold, so FontSize 60
				// becomes font 6 drawn at 10x, matching the label's apparent size.
				_textbox.RenderTransform = new ScaleTransform(10.0f, 10.0f);
			}
		}
		public Vector DirectionVector { get;	private set; }

		#endregion

		#region 构造函数

		public Dimension2D(Point p1, Point p2, Vector direction, double linedistance, double thickness)
		{
			// Must run first: it creates the TextBlock, TextBox and bindings that the property
			// setters below rely on, so setting MiddleVisibility to Hidden reaches the TextBox.
			Initialize();
			P1 = p1;
			P2 = p2;
			LineDirectionDistance = linedistance;
			DirectionVector = direction;
			MiddleVisibility = Visibility.Hidden;
			_angle = GetAngle(p1, p2);
			_thickness = thickness;
			// Assigned to the field directly, so the TextBox text is left untouched and no
			// PropertyChanged is raised.
			_middleConent = "0";
		}

		#endregion

		#region 公有方法
		/// <summary>
		/// Starts a fresh list on each call. If P1 and P2 lie within 0.5 of each other, the list
		/// stays empty. Otherwise it holds seven elements: main line, two side lines, two ticks,
		/// then label and TextBox.
		/// </summary>
		public virtual void CreateDimension()
		{
			DimensionElements = new List<UIElement>();
			if (CommonExpand.IsAlmostEqualTo(this.P1, this.P2, 0.5f))
				return;
			DimensionElements.Add(GetMainLine(P1, P2, DirectionVector));
			DimensionElements.AddRange(GetSideLine(P1, P2, DirectionVector));
			DimensionElements.AddRange(GetHeadLine(P1, P2, DirectionVector));
			SetText(P1, P2, DirectionVector);
			DimensionElements.Add(_textblock);
			DimensionElements.Add(_textbox);
			if (!string.IsNullOrWhiteSpace(Tip))
			{
				_textblock.ToolTip = Tip;
			}
		}
		#endregion

		#region 私有方法
		private Line GetMainLine(Point p1, Point p2, Vector direction)
		{
			// Vector is a struct, so normalizing the parameter leaves DirectionVector unchanged.
			direction.Normalize();
			p1 = p1 + direction * LineDirectionDistance;
			p2 = p2 + direction * LineDirectionDistance;
			Line line = GetLine(p1, p2, DimensionWidth);
			line.Stroke = Stroke;
			return line;

		}
		private Line[] GetSideLine(Point p1, Point p2, Vector direction)
		{
			direction.Normalize();
			// Each side line runs from a third of the offset to DistanceOut past the main line;
			// with offset 800 and thickness 1, that is from about 266.7 to 815 along the
			// direction.
			Point p11 = p1 + direction * (LineDirectionDistance / 3);
			Point p22 = p2 + direction * (LineDirectionDistance / 3);
			p1 = p1 + direction * (LineDirectionDistance + DistanceOut);
			p2 = p2 + direction * (LineDirectionDistance + DistanceOut);
			Line[] lines = new Line[] { GetLine(p1, p11, DimensionWidth), GetLine(p2, p22, DimensionWidth) };
			lines[0].Stroke = this.Stroke;
			lines[1].Stroke = this.Stroke;
			return lines;
		}
		private Line[] GetHeadLine(Point p1, Point p2, Vector direction)
		{
			direction.Normalize();
			// Each tick is a segment of DimensionHeadLength centred on a main-line end along the
			// direction, then turned 45 degrees about that end.
			Point p11 = p1 + direction * (LineDirectionDistance + DimensionHeadLength/2);
			Point p22 = p2 + direction * (LineDirectionDistance + DimensionHeadLength / 2);
			Point p111 = p1 + direction * (LineDirectionDistance - DimensionHeadLength / 2);
			Point p222 = p2 + direction * (LineDirectionDistance - DimensionHeadLength / 2);
			Point p = p1 + direction * LineDirectionDistance;
			Point p2r = p2 + direction * LineDirectionDistance;
			// One transform serves both ticks; its centre is moved to the second end before
			// transforming.
			RotateTransform rotate = new RotateTransform(45);
			rotate.CenterX = p.X;
			rotate.CenterY = p.Y;
			Line line1 = GetLine(rotate.Transform(p11), rotate.Transform(p111), DimensionHeadWidth);
			line1.Stroke = this.Stroke;
			rotate.CenterX = p2r.X;
			rotate.CenterY = p2r.Y;
			Line line2 = GetLine(rotate.Transform(p22), rotate.Transform(p222), DimensionHeadWidth);
			line2.Stroke = this.Stroke;
			return new Line[] { line1, line2 };
		}
		private void SetText(Point p1, Point p2, Vector direction)
		{
			// The value Run is blue while editable and uses Stroke when read-only.
			_linemiddle.Foreground = this.IsReadOnly ? this.Stroke : Brushes.Blue;
			_textblock.Foreground = this.Stroke;
			// Measuring with unbounded space fills DesiredSize, which the placement below needs.
			_textblock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			_textbox.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			direction.Normalize();
			p1 = p1 + direction * LineDirectionDistance;
			p2 = p2 + direction * LineDirectionDistance;
			Point m = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
			// The label is centred on the main line's midpoint, then pushed out one text height
			// along the direction. Example: midpoint (400,800), label 200x80, direction (0,1)
			// gives top-left (300,760) and then (300,840).
			Point p11 = new Point(m.X - _textblock.DesiredSize.Width / 2, m.Y - _textblock.DesiredSize.Height / 2);
			Vector pOutDirection = direction;
			//拉开文字和尺寸线的距离
			pOutDirection = pOutDirection * _textblock.DesiredSize.Height;
			p11 = p11 + pOutDirection;
			Canvas.SetLeft(_textblock, p11.X);
			Canvas.SetTop(_textblock, p11.Y);
			Canvas.SetLeft(_textbox, p11.X);
			Canvas.SetTop(_textbox, p11.Y);
			//文字旋转特殊处理

			_textblock.RenderTransform = new RotateTransform((direction.X * direction.Y) > 0 ? -_angle : _angle, _textblock.DesiredSize.Width/2, _textblock.DesiredSize.Height/2);
		}
		private Line GetLine(Point p1, Point p2, double thickness = 1)
		{
			// Stroke defaults to black here, and each caller replaces it with Stroke.
			Line line = new Line()
			{
				Stroke = Brushes.Black,
				StrokeThickness = thickness,
				X1 = p1.X,
				Y1 = p1.Y,
				X2 = p2.X,
				Y2 = p2.Y
			};
			return line;
		}
		protected virtual void OnDimensionDataChanging(DimensionDataChangingEventArgs e)
		{
			DimensionDataChanging?.Invoke(this, e);
			// A handler that sets Cancel stops the change: the TextBox reverts and no changed
			// event is raised.
			if (e.Cancel)
			{
				_textbox.Text = _oldvalue;
				return;
			}
			// The value is stored rounded, and the changed args carry the same rounded value.
			MiddleConent = Math.Round(e.Value).ToString();
			// The old value is the raw string captured at edit start, not rounded; parsing fails
			// if it is not numeric.
			OnDimensionDataChanged(new DimensionDataChangedEventArgs(Math.Round(e.Value),double.Parse(_oldvalue)));
		}
		protected virtual void OnDimensionDataChanged(DimensionDataChangedEventArgs e)
		{
			// Writing the same value again is a no-op, because the setter skips equal strings.
			this.MiddleConent = e.Value.ToString();
			DimensionDataChanged?.Invoke(this, e);
		}
		private double GetAngle(Point p1, Point p2)
		{
			// Near-vertical lines give 90 and near-horizontal ones 0, which also avoids dividing
			// by a zero dx. Otherwise atan(|dy|/|dx|) in degrees, so dx 100 and dy 100 give 45.
			if (CommonExpand.IsAlmostEqualTo(p1.X, p2.X, 0.00328))
			{
				return 90;
			}
			if (CommonExpand.IsAlmostEqualTo(p1.Y, p2.Y, 0.00328))
			{
				return 0;
			}
			return Math.Atan(Math.Abs(p2.Y - p1.Y) / Math.Abs(p2.X - p1.X)) * 180 / Math.PI;
		}
		/// <summary>
		/// Starts editing: saves the raw value, shows the TextBox, selects all its text and focuses
		/// it. Marking the event handled stops the click going further.
		/// </summary>
		private void TxtRun_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (IsReadOnly)
				return;
			_oldvalue = _middleConent;
			MiddleVisibility = Visibility.Visible;
			_textbox.SelectionStart = 0;
			_textbox.SelectionLength = _textbox.Text.Length;
			_textbox.Focus();
			e.Handled = true;
		}
		private void Initialize()
		{
			_textblock = new TextBlock();
			_textbox = new TextBox();
			FontSize = 60;
			_textbox.CaretBrush = Brushes.Red;
			_textbox.LostFocus += (sender, e) =>
			{
				MiddleVisibility = Visibility.Hidden;
				double num1 = 0;
				double.TryParse(_oldvalue, out num1);     // 先把原来的值（四舍五入前的原始值）保存到num1
				if (CommonExpand.ToDouble(num1, 1).ToString() != _textbox.Text)   //把原始值保留一位小数
				{
					// Text that does not parse leaves num at 0, which is then passed on as the new
					// value.
					double num = 0;
					double.TryParse(_textbox.Text, out num); // 把textbox里面现在的值保存到num
					OnDimensionDataChanging(new DimensionDataChangingEventArgs(false, num, num1));
				}
			};
			_textbox.AddHandler(UIElement.KeyUpEvent, new KeyEventHandler((sender, e) =>
			  {
				  // Escape restores the old value and hides the box without raising either data
				  // event.
				  if (e.Key == Key.Escape)
				  {
					  MiddleConent = _oldvalue;
					  _textbox.Text = _oldvalue;
					  MiddleVisibility = Visibility.Hidden;
				  }
			  }));
			_textblock.DataContext = this;
			_textbox.DataContext = this;
			Inline line1 = new Run();
			_linemiddle = new Run();
			_linemiddle.AddHandler(ContentElement.PreviewMouseLeftButtonUpEvent, new MouseButtonEventHandler(TxtRun_PreviewMouseLeftButtonUp));
			// On mouse down the rounded value is copied into the TextBox, before the mouse-up
			// handler selects it.
			_linemiddle.AddHandler(ContentElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler((sender, e) =>
			{
				_textbox.Text = MiddleConent;
			})); 
			_linemiddle.Foreground = Brushes.Blue;
			Inline line3 = new Run();
			// Run order gives left, value, right within the label.
			_textblock.Inlines.AddRange(new Inline[3]{ line1, _linemiddle, line3 });
			Binding binding;
			//left
			binding = new Binding()
			{
				Source = this,
				Mode = BindingMode.TwoWay,
				Path = new PropertyPath("LeftTopConent"),
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			};
			BindingOperations.SetBinding(line1, Run.TextProperty, binding);
			//middle
			binding = new Binding()
			{
				Source = this,
				Mode = BindingMode.OneWay,
				Path = new PropertyPath("MiddleConent"),
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			};
			BindingOperations.SetBinding(_linemiddle, Run.TextProperty, binding);
			//right
			binding = new Binding()
			{
				Source = this,
				Mode = BindingMode.TwoWay,
				Path = new PropertyPath("RightBottomConent"),
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			};
			BindingOperations.SetBinding(line3, Run.TextProperty, binding);
			//Tip
			binding = new Binding()
			{
				Source = this,
				Mode = BindingMode.TwoWay,
				Path = new PropertyPath("Tip"),
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			};
			BindingOperations.SetBinding(_linemiddle, Run.ToolTipProperty, binding);
			//Visibility
			binding = new Binding()
			{
				Source = this,
				Mode = BindingMode.TwoWay,
				Path = new PropertyPath("MiddleVisibility"),
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
			};
			// Lets MiddleVisibility show and hide the TextBox.
			BindingOperations.SetBinding(_textbox, UIElement.VisibilityProperty, binding);
		}
		#endregion

		#region 属性变化事件
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}

}
