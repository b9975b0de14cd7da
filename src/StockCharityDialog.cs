/*
 * Records a donation of securities in two steps, using one virtual grid whose rows come from
 * DataList. In step 1 the grid lists each security with nonzero shares, the user enters a price
 * and a share count, and Recalc rebuilds currentWd.StockWithdrawals and splits the amount into
 * stock and cash. The first OK switches Step to 2 and lists the lots of each donated security,
 * with the requested shares already spread over them. RecalcBlocks then rebuilds the caller's
 * arrLots, SharesFromLot and the per-security totals. The second OK closes the dialog only if
 * every lot total matches its step-1 count.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using SourceGrid2;
using JalmeTro.ClubAccounting.Desktop;
using SourceGrid2.BehaviorModels;
using JalmeTro.ClubAccounting;
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class StockCharityDialog : System.Windows.Forms.Form
	{
		private CustomGridVirtual grid1;
		private JalmeTro.ClubAccounting.Desktop.DesktopClub currentClub;
		private System.Windows.Forms.Label valuesSelectedLabel;
		private TransactionData data;
		private Withdrawal currentWd;
		private ArrayList Securities;
		/// <summary>
		/// Holds SecurityList rows in step 1 and LotList rows in step 2, so the cell handlers cast
		/// by Step. It stays null when no securities are loaded.
		/// </summary>
		private ArrayList DataList;
		private Hashtable allLots = null;		//This is a hashtable, with
												//securityID as the key and
												//an array containing LOT objects as the value
		private Hashtable sharesWithdrawn;	//this is a hashtable containing
											//withdrawn shares per security in selected blocks
		private int Step = 1;
		private System.Windows.Forms.Button okButton2;
		private System.Windows.Forms.Label stockWithdrawn;
		private System.Windows.Forms.Label cashWithdrawn;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// This is the caller's list object, so the caller sees every rebuild that RecalcBlocks
		/// makes to it.
		/// </summary>
		private ArrayList arrLots;
		private EditGrid editGrid1;
		private Column colSecurity;
		private Column colPrice;
		private Column colShares;
		private Column colMarketValue;
		private Column colDonate;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// The grid rows are loaded here, before OnLoad, so OnLoad can size the grid from DataList.
		/// </summary>
		public StockCharityDialog(DesktopClub club, ref ArrayList arrLots, TransactionData data)
		{
			InitializeComponent();
			currentClub = club;
			this.arrLots = arrLots;
			currentWd = new Withdrawal();
			currentWd.Amount = data.Amount;
			currentWd.TransactionDate = data.Date;
			this.data = data;
			Step = 1;
			loadSecuritiesGrid();
		}

		private void InitializeComponent()
		{
			this.grid1 = new CustomGridVirtual();
			this.valuesSelectedLabel = new System.Windows.Forms.Label();
			this.stockWithdrawn = new System.Windows.Forms.Label();
			this.okButton2 = new System.Windows.Forms.Button();
			this.cashWithdrawn = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.editGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.EditGrid();
			this.colSecurity = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colPrice = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colShares = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colMarketValue = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.colDonate = new JalmeTro.ClubAccounting.JALVEFEN.Column();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.AutoSizeMinHeight = 10;
			this.grid1.AutoSizeMinWidth = 10;
			this.grid1.AutoStretchColumnsToFitWidth = false;
			this.grid1.AutoStretchRowsToFitHeight = false;
			this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid1.GridToolTipActive = true;
			this.grid1.Location = new System.Drawing.Point(13, 16);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(504, 128);
			this.grid1.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grid1.TabIndex = 4;
			// 
			// valuesSelectedLabel
			// 
			this.valuesSelectedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.valuesSelectedLabel.Location = new System.Drawing.Point(180, 166);
			this.valuesSelectedLabel.Name = "valuesSelectedLabel";
			this.valuesSelectedLabel.Size = new System.Drawing.Size(107, 13);
			this.valuesSelectedLabel.TabIndex = 10;
			this.valuesSelectedLabel.Text = "Stock value:";
			this.valuesSelectedLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// stockWithdrawn
			// 
			this.stockWithdrawn.Location = new System.Drawing.Point(327, 166);
			this.stockWithdrawn.Name = "stockWithdrawn";
			this.stockWithdrawn.Size = new System.Drawing.Size(100, 19);
			this.stockWithdrawn.TabIndex = 12;
			this.stockWithdrawn.Text = "$";
			// 
			// okButton2
			// 
			this.okButton2.Location = new System.Drawing.Point(353, 222);
			this.okButton2.Name = "okButton2";
			this.okButton2.TabIndex = 14;
			this.okButton2.Text = "OK";
			this.okButton2.Click += new System.EventHandler(this.okButton2_Click);
			// 
			// cashWithdrawn
			// 
			this.cashWithdrawn.Location = new System.Drawing.Point(327, 187);
			this.cashWithdrawn.Name = "cashWithdrawn";
			this.cashWithdrawn.Size = new System.Drawing.Size(100, 16);
			this.cashWithdrawn.TabIndex = 17;
			this.cashWithdrawn.Text = "$";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(180, 187);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(107, 16);
			this.label2.TabIndex = 16;
			this.label2.Text = "Cash contribution:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(440, 222);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 18;
			this.cancelButton.Text = "Cancel";
			// 
			// editGrid1
			// 
			this.editGrid1.Columns.AddRange(new JalmeTro.ClubAccounting.JALVEFEN.Column[] {
																							 this.colSecurity,
																							 this.colPrice,
																							 this.colShares,
																							 this.colMarketValue,
																							 this.colDonate});
			this.editGrid1.FormHost = this;
			this.editGrid1.Grid = this.grid1;
			this.editGrid1.Host = null;
			this.editGrid1.ScrollToBotton = false;
			this.editGrid1.GettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.editGrid1_GettingCellValue);
			this.editGrid1.SettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.editGrid1_SettingCellValue);
			// 
			// colSecurity
			// 
			this.colSecurity.Editable = false;
			this.colSecurity.IsLink = false;
			this.colSecurity.IsOverflow = true;
			this.colSecurity.NotSelectable = true;
			this.colSecurity.NotVisible = false;
			this.colSecurity.RightJustify = false;
			this.colSecurity.Text = "Security";
			// 
			// colPrice
			// 
			this.colPrice.Editable = true;
			this.colPrice.IsLink = false;
			this.colPrice.IsOverflow = true;
			this.colPrice.NotSelectable = false;
			this.colPrice.NotVisible = false;
			this.colPrice.RightJustify = true;
			this.colPrice.Text = "Price/Share";
			// 
			// colShares
			// 
			this.colShares.Editable = false;
			this.colShares.IsLink = false;
			this.colShares.IsOverflow = true;
			this.colShares.NotSelectable = true;
			this.colShares.NotVisible = false;
			this.colShares.RightJustify = true;
			this.colShares.Text = "Shares Owned";
			// 
			// colMarketValue
			// 
			this.colMarketValue.Editable = false;
			this.colMarketValue.IsLink = false;
			this.colMarketValue.IsOverflow = true;
			this.colMarketValue.NotSelectable = true;
			this.colMarketValue.NotVisible = false;
			this.colMarketValue.RightJustify = true;
			this.colMarketValue.Text = "Market val";
			// 
			// colDonate
			// 
			this.colDonate.Editable = true;
			this.colDonate.IsLink = false;
			this.colDonate.IsOverflow = true;
			this.colDonate.NotSelectable = false;
			this.colDonate.NotVisible = false;
			this.colDonate.RightJustify = true;
			this.colDonate.Text = "# of Shares";
			// 
			// StockCharityDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(543, 265);
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.cashWithdrawn);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.okButton2);
			this.Controls.Add(this.stockWithdrawn);
			this.Controls.Add(this.valuesSelectedLabel);
			this.Controls.Add(this.grid1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StockCharityDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Record Charitable Donations";
			this.ResumeLayout(false);

		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// DataList is null when the club has no securities, so the row count falls back to
			// zero.
			editGrid1.RowCount = DataList == null ? 0 : DataList.Count;
		}

		private void loadSecuritiesGrid()
		{
			SourceGrid2.BehaviorModels.CustomEvents behaviorModel = new SourceGrid2.BehaviorModels.CustomEvents();
			behaviorModel.EditEnded += new SourceGrid2.PositionCancelEventHandler(behaviorModel_EditEnded);

			Securities = currentClub.loadAllSecurities(currentWd.TransactionDate, true, data.ID);
			// With no securities DataList is never created, and the loop below has nothing to add.
			if (Securities.Count > 0)
			{
				DataList = new ArrayList();
			}
			foreach (Security security in Securities)
			{
				// Positions smaller than 0.00001 in size count as empty and get no row; Recalc
				// skips them with the same test.
				if (Math.Abs(security.shares) < 0.00001)
				{
					continue;
				}
				SecurityList list = new SecurityList(); 
				list.security = security;
				DataList.Add(list);
			}
			Recalc();
		}

		private void loadBlocksGrid()
		{
			colShares.Text="Shares in Lot";
			colMarketValue.Text="Date acquired";
			allLots = new Hashtable();
			DataList = new ArrayList();
			
			foreach (Withdrawal.StockWithdrawal wd in currentWd.StockWithdrawals)
			{
				// Every lot is kept in allLots, including empty ones, so RecalcBlocks can tell
				// which rows belong to which security.
				ArrayList lots = currentClub.getSaleableSecurityBlocks(wd.StockId, currentWd.TransactionDate, data.ID);
				allLots[wd.StockId] = lots;
				decimal sharesToDonate = wd.SharesToWithdraw;

				// Lots are filled in list order until the requested count is used up. For example,
				// 150 shares over lots of 100 and 80 gives 100 from the first lot and 50 from the
				// second, and any later lots get 0.
				foreach (CLot lot in lots)
				{
					if (Math.Abs(lot.Shares) < 0.00001)
					{
						continue;
					}
					// Every lot is shown at the price entered for its security in step 1.
					lot.Price = (double)wd.Price;
					decimal withdrawnShares;
					if ((decimal)lot.Shares <= sharesToDonate)
					{
						withdrawnShares = (decimal) lot.Shares;
						sharesToDonate -= withdrawnShares;
					}
					else
					{
						withdrawnShares = sharesToDonate;
						sharesToDonate = 0;
					}
					LotList list = new LotList();
					list.name = wd.SecurityName;
					list.lot = lot;
					list.withdrawnShares = withdrawnShares;
					DataList.Add(list);
				}
			}
			editGrid1.RowCount = DataList.Count;
			editGrid1.ScrollToTop();
			RecalcBlocks();
		}

		/// <summary>
		/// Rebuilds StockWithdrawals from scratch on each call, so an edit replaces earlier entries
		/// and a count set back to 0 drops its security. For example, an amount of 1000 with 10
		/// shares donated at 40 gives stock 400 and cash 600.
		/// </summary>
		private void Recalc()
		{
			decimal cash = 0M;
			decimal stock = 0M;
			currentWd.StockWithdrawals = new ArrayList();

			foreach (Security security in Securities)
			{
				if (Math.Abs(security.shares) < 0.00001)
				{
					continue;
				}
				decimal donatedAmount = 0M;
				// If several rows share an ID, the last one wins.
				foreach (SecurityList list in DataList)
				{
					if (list.security.ID == security.ID)
					{
						donatedAmount = list.donatedAmount;
					}
				}
				decimal price = (decimal) security.price;
				stock += donatedAmount * price;
				if (donatedAmount != 0)
				{
					Withdrawal.StockWithdrawal wd  = new Withdrawal.StockWithdrawal(security.ID, price, donatedAmount);
					wd.SecurityName = security.cse_name;
					currentWd.StockWithdrawals.Add(wd);
				}
			}
			cash = currentWd.Amount - stock;
			cashWithdrawn.Text = cash.ToString("$0.00");
			stockWithdrawn.Text = stock.ToString("$0.00");
		}


		private void RecalcBlocks()
		{
			// The totals, SharesFromLot and the caller's arrLots are all cleared and rebuilt from
			// the current rows on every edit.
			sharesWithdrawn = new Hashtable();
			currentWd.SharesFromLot = new Hashtable();
			arrLots.Clear();
			foreach (Withdrawal.StockWithdrawal wd in currentWd.StockWithdrawals)
			{
				ArrayList lots = (ArrayList ) allLots[wd.StockId];
				if (!sharesWithdrawn.ContainsKey(wd.StockId))
				{
					// Starting the total at zero makes sure the OK check finds an entry even when
					// no shares are taken from this security.
					sharesWithdrawn[wd.StockId] = 0.0;
				}
				foreach (LotList list0 in DataList)
				{
					bool found = false;
					foreach (CLot lot in lots)
					{
						if (lot.ID == list0.lot.ID)
						{
							found = true;
						}
					}
					if (!found)
					{
						continue;
					}
					if (Math.Abs(list0.lot.Shares) < 0.00001)
					{
						continue;
					}
					decimal shares = list0.withdrawnShares;
					double act_price = list0.lot.Price;
					if (shares != 0)
					{
						// This is a copy that carries only the withdrawn share count, so the
						// original lot keeps its full share count.
						CLot temp = new CLot();
						temp.Shares = (double) shares;
						temp.SecurityID =  wd.StockId;
						temp.Price = act_price;
						temp.ID = list0.lot.ID;
						temp.CostBasis = list0.lot.CostBasis;

						// The key joins the security ID and the lot ID with an underscore, and the
						// value is the original lot rather than the copy.
						currentWd.SharesFromLot[wd.StockId.ToString() + "_" + list0.lot.ID.ToString()] = list0.lot;
						sharesWithdrawn[wd.StockId] = (double)sharesWithdrawn[wd.StockId] + (double)shares;
						arrLots.Add(temp);
					}
				}
			}
		}

		private void behaviorModel_EditEnded(object sender, SourceGrid2.PositionCancelEventArgs e)
		{
			Recalc();
		}

		private void behaviorModel_EditEnded2(object sender, SourceGrid2.PositionCancelEventArgs e)
		{
			RecalcBlocks();
		}

		private void okButton2_Click(object sender, System.EventArgs e)
		{
			if (Step == 1)
			{
				// Switching Step changes how both cell handlers read DataList, and prices can no
				// longer be edited once the lots are shown.
				Step = 2;
				this.loadBlocksGrid();
				this.colShares.Text="Shares in Lot";
				colPrice.Editable = false;
				this.colMarketValue.Text="Date Aquired";
				return;
			}
			string error = "";
			foreach (Withdrawal.StockWithdrawal wd in currentWd.StockWithdrawals)
			{
				// The two sides are compared after rounding to 6 decimals, because the totals are
				// summed as double while the entered counts are decimal.
				if (Math.Round((double)wd.SharesToWithdraw, 6) != Math.Round((double)sharesWithdrawn[wd.StockId], 6))
				{
					error += "The sum of lot withdrawals (" + sharesWithdrawn[wd.StockId] + ") of " + wd.SecurityName
						+ " differs from the amount entered on previous screen (" + wd.SharesToWithdraw + ").\n";
				}
			}
			if (error != "")
			{
				MessageBox.Show(error);
				return;
			}
			// Setting DialogResult closes the modal dialog, and the caller's arrLots holds the
			// lots from the last RecalcBlocks.
			this.DialogResult = DialogResult.OK;
		}

		class SecurityList
		{
			public Security security;
			public decimal donatedAmount = 0.00M;
		}

		class LotList
		{
			public CLot lot;
			public string name;
			public decimal withdrawnShares;
		}

		/// <summary>
		/// Reads each cell from the DataList row with the same index, using SecurityList in step 1
		/// and LotList in step 2.
		/// </summary>
		private void editGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			if (DataList == null)
			{
				return;
			}
			if (Step == 1)
			{
				SecurityList list = (SecurityList) DataList[e.Row];
				if (e.Column == colDonate)
				{
					e.Value = list.donatedAmount;
				}
				if (e.Column == colMarketValue)
				{
					e.Value = (list.security.shares * list.security.price).ToString("N");
				}
				if (e.Column == colPrice)
				{
					e.Value = (decimal) list.security.price;
				}
				if (e.Column == colSecurity)
				{
					e.Value = list.security.cse_name;
				}
				if (e.Column == colShares)
				{
					e.Value = (decimal) list.security.shares;
				}
			}
			else
			{
				LotList list = (LotList) DataList[e.Row];
				if (e.Column == colSecurity)
				{
					e.Value = list.name;
				}
				if (e.Column == colPrice)
				{
					e.Value = list.lot.Price;
				}
				if (e.Column == colShares)
				{
					e.Value = list.lot.Shares;
				}
				if (e.Column == colMarketValue)
				{
					e.Value = list.lot.Date.ToString("d") ;
				}
				if (e.Column == colDonate)
				{
					e.Value = list.withdrawnShares;
				}
			}
		}

		/// <summary>
		/// Writes an edited cell back to its row, then recalculates and resets RowCount so the grid
		/// shows the new totals.
		/// </summary>
		private void editGrid1_SettingCellValue(object sender, CellEventArgs e)
		{
			if (Step == 1)
			{
				if (e.Column == colDonate)
				{
					decimal donated = (decimal)e.Value;
					// A count below zero or above the shares held is ignored, and the previous
					// value stays.
					if (donated >= 0 && donated <= (decimal)((SecurityList) DataList[e.Row]).security.shares)
					{
						((SecurityList) DataList[e.Row] ).donatedAmount = donated;
					}
				}
				if (e.Column == colPrice)
				{
					((SecurityList) DataList[e.Row] ).security.price = editGrid1.validateDouble(((decimal)e.Value).ToString(), ((SecurityList) DataList[e.Row]).security.price);
				}
				Recalc();
				editGrid1.RowCount = DataList.Count;
			}
			else
			{
				if (e.Column == colDonate)
				{
					LotList list = (LotList) DataList[e.Row];
					decimal withdrawn = (decimal) e.Value;
					// A count is accepted only between zero and the lot's shares, so a single lot
					// can never give more than it holds.
					if (withdrawn >= 0 && withdrawn <= (decimal)list.lot.Shares)
					{
						list.withdrawnShares = withdrawn;
					}
				}
				RecalcBlocks();
				editGrid1.RowCount = DataList.Count;
			}
		}
	}
}
