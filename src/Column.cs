/*
 * Defines a grid column component that builds each kind of cell it needs the first time it is
 * asked for, then reuses it. Each cell is set up from the column's flags: text alignment, an
 * editor, an unselectable behaviour and link styling. Cell values are not stored here; each cell
 * reads and writes them through the GridManager, so the manager must be assigned before any cell
 * getter runs. Set the flags before the first cell is requested, because cells that already exist
 * are never rebuilt.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.DataModels;
using SourceGrid2.BehaviorModels;
using SourceGrid2.VisualModels;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	public class Column : Component
	{
		private GridManager gridManager = null;

		/// <summary>
		/// Each cell field stays null until its getter first runs, then holds that cell for the
		/// column's lifetime; later flag changes do not reach an already built cell.
		/// </summary>
		private ICellVirtual evenCell = null;
		private ICellVirtual oddCell = null;
		private ICellVirtual subCell = null;
		private ICellVirtual downArrowCell = null;
		private ICellVirtual rightArrowCell = null;
		private ICellVirtual stockcentralCell = null;

		private bool justify		= false;
		private bool editable 		= false;
		private bool selectable		= false;
		private bool isLink 		= false;
		private bool notVisible		= false;
		private bool allowAllCharacters = false;
		private string text			= "";
		private bool isOverflow		= false;

		public bool NotVisible
		{
			get{return notVisible;}
			set{notVisible = value;}
		}

		public bool IsLink
		{
			get{return isLink;}
			set{isLink = value;}
		}
	    
		public bool Editable
		{
			get{return editable;}
			set{editable = value;}
		}

		public bool AllowAllCharacters
		{
			get{return allowAllCharacters;}
			set{allowAllCharacters = value;}
		}

		/// <summary>
		/// This property is stored in the selectable field; when it is true, every cell getter adds
		/// the Unselectable behaviour to the cell it builds.
		/// </summary>
		public bool NotSelectable
		{
			get{return selectable;}
			set{selectable = value;}
		}

        public bool RightJustify{
            get{return justify;}
            set{justify = value;}
        }

		protected internal ICellVirtual SubCell
		{
			get{
				if (subCell == null)
				{
					// Starts from the manager's SubAppearance; the rest of the setup is the same
					// as for EvenCell and OddCell.
					subCell = this.CreateCell((IVisualModel)GridManager.SubAppearance.Clone(false));
					// RightJustify true gives MiddleRight, otherwise MiddleLeft.
					subCell.VisualModel.TextAlignment =  (justify == true) ? SourceLibrary.Drawing.ContentAlignment.MiddleRight : SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
					// Editable cells get a text box editor typed to Decimal, unless
					// AllowAllCharacters is set, which gives a String editor instead.
					if (Editable)
					{
						if (!AllowAllCharacters)
						    subCell.DataModel = new SourceGrid2.DataModels.EditorTextBox(typeof(System.Decimal));
						else
							subCell.DataModel = new SourceGrid2.DataModels.EditorTextBox(typeof(System.String));
					}
						
					if (NotSelectable)
					{
						subCell.Behaviors.Add(Unselectable.Default);
					}

					// Link columns get an underlined 10-point font in blue on top of the
					// appearance's settings.
					if (IsLink)
					{
					    subCell.VisualModel.Font = new System.Drawing.Font("Trebuchet MS", 10, FontStyle.Underline);
						subCell.VisualModel.ForeColor = System.Drawing.Color.Blue;
					}
				}
				
				return subCell;
            }
		}

		protected internal ICellVirtual RightArrowCell
		{
			get{
				if (rightArrowCell == null)
				{
					// Image cells start from ImageAppearance and show an icon read from an
					// embedded resource, whose name must match the manifest resource name exactly.
					rightArrowCell = this.CreateCell((IVisualModel)GridManager.ImageAppearance.Clone(false));
					
					Assembly myAssembly = Assembly.GetExecutingAssembly();
					Common aCell = (Common)rightArrowCell.VisualModel;
					aCell.Image = Image.FromStream( myAssembly.GetManifestResourceStream("JalmeTro.ClubAccounting.JALVEFEN.Icons.arrow_r.png") );
					// The right arrow is always centered, whatever RightJustify says, while
					// DownArrowCell follows RightJustify.
					rightArrowCell.VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter ;
					if (NotSelectable)
					{
						rightArrowCell.Behaviors.Add( Unselectable.Default );
					}

				}
				
				return rightArrowCell;
            }
		}

		protected internal ICellVirtual DownArrowCell
		{
			get{
				if (downArrowCell == null)
				{
					downArrowCell = this.CreateCell((IVisualModel)GridManager.ImageAppearance.Clone(false));
					
					Assembly myAssembly = Assembly.GetExecutingAssembly();
					Common aCell = (Common)downArrowCell.VisualModel;
					aCell.Image = Image.FromStream( myAssembly.GetManifestResourceStream("JalmeTro.ClubAccounting.JALVEFEN.Icons.arrow_d.png") );
					downArrowCell.VisualModel.TextAlignment = (justify == true) ? SourceLibrary.Drawing.ContentAlignment.MiddleRight : SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
					if (NotSelectable)
					{
						downArrowCell.Behaviors.Add( Unselectable.Default );
					}
				}
				
				return downArrowCell;
            }
		}

		protected internal ICellVirtual StockcentralCell
		{
			get{
				if (stockcentralCell == null)
				{
					// Built the same way as RightArrowCell but with a different icon, and also
					// centered.
					stockcentralCell = this.CreateCell((IVisualModel)GridManager.ImageAppearance.Clone(false));
					
					Assembly myAssembly = Assembly.GetExecutingAssembly();
					Common aCell = (Common)stockcentralCell.VisualModel;
					aCell.Image = Image.FromStream( myAssembly.GetManifestResourceStream("JalmeTro.ClubAccounting.JALVEFEN.Icons.stockcentral.png") );
					stockcentralCell.VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter ;
					if (NotSelectable)
					{
						stockcentralCell.Behaviors.Add( Unselectable.Default );
					}

				}
				
				return stockcentralCell;
            }
		}

		protected internal ICellVirtual EvenCell
		{
			get{
				if (evenCell == null)
				{
					// Even and odd cells differ only in the manager appearance they start from.
					evenCell = this.CreateCell((IVisualModel)GridManager.EvenAppearance.Clone(false));
					evenCell.VisualModel.TextAlignment = (justify == true) ? SourceLibrary.Drawing.ContentAlignment.MiddleRight : SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
					if (Editable)
					{
						if (!AllowAllCharacters)
						    evenCell.DataModel = new SourceGrid2.DataModels.EditorTextBox(typeof(System.Decimal));
						else
							evenCell.DataModel = new SourceGrid2.DataModels.EditorTextBox(typeof(System.String));
					}
						
					if (NotSelectable)
					{
						evenCell.Behaviors.Add(Unselectable.Default);
					}

					if (IsLink)
					{
					    evenCell.VisualModel.Font = new System.Drawing.Font("Trebuchet MS", 10, FontStyle.Underline);
						evenCell.VisualModel.ForeColor = System.Drawing.Color.Blue;
					}
                }
				
				return evenCell;
            }
		}

		protected internal ICellVirtual OddCell
		{
			get{
				if (oddCell == null)
				{
					oddCell = this.CreateCell((IVisualModel)GridManager.OddAppearance.Clone(false));
					oddCell.VisualModel.TextAlignment = (justify == true) ? SourceLibrary.Drawing.ContentAlignment.MiddleRight : SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
					if (Editable)
					{
						if (!AllowAllCharacters)
						    oddCell.DataModel = new SourceGrid2.DataModels.EditorTextBox(typeof(System.Decimal));
						else
							oddCell.DataModel = new SourceGrid2.DataModels.EditorTextBox(typeof(System.String));
					}

					if (NotSelectable)
					{
						oddCell.Behaviors.Add(Unselectable.Default);
					}

					if (IsLink)
					{
					    oddCell.VisualModel.Font = new System.Drawing.Font("Trebuchet MS", 10, FontStyle.Underline);
						oddCell.VisualModel.ForeColor = System.Drawing.Color.Blue;
					}
				}
				
				return oddCell;
            }
		}

		/// <summary>
		/// IsLink picks a linkCell, otherwise a virtualCell; both are bound to the manager's Grid
		/// and pick up its shared cell behaviour in their constructors, so GridManager and its Grid
		/// must already be set.
		/// </summary>
		protected virtual ICellVirtual CreateCell(IVisualModel visualModel)
		{
			if (this.IsLink)
			{
				var link = new linkCell( this );
				link.VisualModel = visualModel;
				link.BindToGrid(GridManager.Grid);

				return link;
			}
			else
			{
				var cell = new virtualCell( this );
				cell.VisualModel = visualModel;
				cell.BindToGrid(GridManager.Grid);

				return cell;
			}
		}

		public string Text
		{
			get{return text;}
			set{text = value;}
		}
		
		public bool IsOverflow
		{
			get{return isOverflow;}
			set{isOverflow = value;}
		}

		/// <summary>
		/// The setter keeps the manager's Columns list in step: it removes the column from the old
		/// manager and adds it to the new one, and the Contains checks stop it from being listed
		/// twice.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridManager GridManager 
		{
			get { return gridManager; }
			set 
			{
				// Assigning the same manager again does nothing.
				if (gridManager != value) 
				{
					GridManager old = gridManager;
					gridManager = value;
					
					if (old != null && old.Columns.Contains(this))
						old.Columns.Remove(this);
					
					if (value != null && !value.Columns.Contains(this))
						value.Columns.Add(this);
				}
			}
		}

		#region Provided cell classes
		
		/// <summary>
		/// Holds no value of its own; every read and write is forwarded to the column's
		/// GridManager.
		/// </summary>
		protected class virtualCell : CellVirtual
		{
			private Column col;

			public virtualCell(Column a_Column)
			{
				col = a_Column;
						
				Behaviors.Add(col.GridManager.SharedCellBehavior);
			}

			/// <summary>
			/// Grid rows are one ahead of the manager's row index: grid row 1 reads data row 0, and
			/// grid row 5 reads data row 4.
			/// </summary>
			public override object GetValue(Position position)
			{
				return col.GridManager.GetCellValue(col, position.Row-1);
			}

			public override void SetValue(Position position, object value)
			{
				col.GridManager.SetCellValue(col, position.Row-1, value);
			}
		}

		/// <summary>
		/// Same forwarding as virtualCell, but derived from Link so the cell acts as a link.
		/// </summary>
		protected class linkCell : Link
		{
			private Column col;

			public linkCell(Column col)
			{
				this.col = col;
						
				Behaviors.Add(col.gridManager.SharedCellBehavior);
			}

			public override object GetValue(Position position)
			{
				return col.GridManager.GetCellValue(col, position.Row-1);
			}

			public override void SetValue(Position position, object value)
			{
				col.GridManager.SetCellValue(col, position.Row-1, value);
			}
		}

		#endregion
	}
}
