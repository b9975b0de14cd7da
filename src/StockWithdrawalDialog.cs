/*
 * A two-step dialog that splits a member's withdrawal into transferred stock and remaining cash.
 * In step 1 the grid lists securities held on the payout date, or on the transaction date when
 * there is no payout date. The user edits price and shares to withdraw, and each edit rebuilds the
 * withdrawal's StockWithdrawals and the cash remainder. OK in step 1 checks share counts and that
 * the cash is not negative, then reuses the same grid to list lots, pre-filled first lot onward.
 * In step 2 each edit rebuilds SharesFromLot, and OK succeeds only when each security's lot total
 * matches its step-1 share count.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.Data.SqlTypes;
	using JalmeTro.Util;
	using JalmeTro.ClubAccounting.JALVEFEN;
	using JalmeTro.ClubAccounting.Desktop;
	using SourceGrid2;
	internal class StockWithdrawalDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Results are written onto this object (StockWithdrawals, SharesFromLot), so the caller
		/// reads them from the Withdrawal it passed in.
		/// </summary>
		private Withdrawal currentWd;
		private ArrayList Securities;
		private DesktopClub currentClub;
		private Hashtable allLots;
		/// <summary>
		/// Per-stock sum of lot shares, boxed as double; rebuilt by RecalcBlocks and compared on
		/// step-2 OK.
		/// </summary>
		private Hashtable sharesWithdrawn;
		/// <summary>
		/// 1 means DataList holds SecurityList rows and 2 means it holds LotList rows; the casts in
		/// the cell handlers rely on this matching.
		/// </summary>
		private int Step=1;
		private ArrayList DataList;
		private class SecurityList{
			public JalmeTro.ClubAccounting.Security sec;
			public decimal withdrawal;
		}
		private class LotList		{
			public JalmeTro.ClubAccounting.CLot lot;
			public string name;
			public decimal withdrawnShares;
		}
		private System.Windows.Forms.Label withdrawalMemberLabel;
		private System.Windows.Forms.Label withdrawalMember;
		private System.Windows.Forms.Label withdrawalDateLabel;
		private System.Windows.Forms.Label withdrawalDate;
		private CustomGridVirtual grid1;
		private System.Windows.Forms.Label valuesSelectedLabel;
		private System.Windows.Forms.Button okButton2;
		private System.Windows.Forms.Label stockWithdrawn;
		private System.Windows.Forms.Label cashWithdrawn;
		/// <summary>
		/// DollarAmount minus stock value; a negative value blocks OK in step 1.
		/// </summary>
		private decimal cashWithdrawnValue;
		private System.Windows.Forms.Label label2;
		private EditGrid editGrid1;
		private Column colSecurity;
		private Column colprice;
		private Column colTotalShares;
		private Column colMarketVal;
		private Column colWithdraw;
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// Constructor for StockWithdrawalDialog
		/// </summary>
		/// <param name="club"> Club from which money is to be withdrawn</param>
		/// <param name="wd"> Withdrawal object for which this Stock Withdrawal is to be used</param>
		public StockWithdrawalDialog(DesktopClub club, Withdrawal wd)
		{
			InitializeComponent();
			currentWd = wd;
			currentClub = club;
			withdrawalMember.Text = club.GetMemberData(wd.MemberId).GetDisplayName();
			// Payout date wins, with the transaction date as fallback; the loaders use the same
			// rule for their queries.
			withdrawalDate.Text = wd.PayoutDate.IsNull?wd.TransactionDate.ToShortDateString():wd.PayoutDate.Value.ToShortDateString();
			Step = 1;
			loadSecuritiesGrid();
		}
		private void InitializeComponent()
		{
			this.withdrawalMemberLabel = new System.Windows.Forms.Label();
			this.withdrawalMember = new System.Windows.Forms.Label();
			this.withdrawalDateLabel = new System.Windows.Forms.Label();
			this.withdrawalDate = new System.Windows.Forms.Label();
			this.grid1 = new CustomGridVirtual();
			this.valuesSelectedLabel = new System.Windows.Forms.Label();
			this.stockWithdrawn = new System.Windows.Forms.Label();
			this.okButton2 = new System.Windows.Forms.Button();
			this.cashWithdrawn = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.editGrid1 = new EditGrid();
			this.colSecurity = new Column();
			this.colprice = new Column();
			this.colTotalShares = new Column();
			this.colMarketVal = new Column();
			this.colWithdraw = new Column();
			this.SuspendLayout();
			// 
			// withdrawalMemberLabel
			// 
			this.withdrawalMemberLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.withdrawalMemberLabel.Location = new System.Drawing.Point(16, 16);
			this.withdrawalMemberLabel.Name = "withdrawalMemberLabel";
			this.withdrawalMemberLabel.Size = new System.Drawing.Size(96, 23);
			this.withdrawalMemberLabel.TabIndex = 0;
			this.withdrawalMemberLabel.Text = "Withdrawal for ";
			// 
			// withdrawalMember
			// 
			this.withdrawalMember.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.withdrawalMember.Location = new System.Drawing.Point(136, 16);
			this.withdrawalMember.Name = "withdrawalMember";
			this.withdrawalMember.Size = new System.Drawing.Size(136, 23);
			this.withdrawalMember.TabIndex = 1;
			this.withdrawalMember.Text = "label1";
			// 
			// withdrawalDateLabel
			// 
			this.withdrawalDateLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.withdrawalDateLabel.Location = new System.Drawing.Point(16, 40);
			this.withdrawalDateLabel.Name = "withdrawalDateLabel";
			this.withdrawalDateLabel.Size = new System.Drawing.Size(112, 23);
			this.withdrawalDateLabel.TabIndex = 2;
			this.withdrawalDateLabel.Text = "Withdrawal Date:";
			// 
			// withdrawalDate
			// 
			this.withdrawalDate.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.withdrawalDate.Location = new System.Drawing.Point(136, 40);
			this.withdrawalDate.Name = "withdrawalDate";
			this.withdrawalDate.Size = new System.Drawing.Size(136, 15);
			this.withdrawalDate.TabIndex = 3;
			this.withdrawalDate.Text = "label1";
			// 
			// grid1
			// 
			this.grid1.AutoSizeMinHeight = 10;
			this.grid1.AutoSizeMinWidth = 10;
			this.grid1.AutoStretchColumnsToFitWidth = false;
			this.grid1.AutoStretchRowsToFitHeight = false;
			this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid1.GridToolTipActive = true;
			this.grid1.Location = new System.Drawing.Point(16, 72);
			this.grid1.Name = "grid1";
			this.grid1.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grid1.Size = new System.Drawing.Size(504, 136);
			this.grid1.TabIndex = 4;
			// 
			// valuesSelectedLabel
			// 
			this.valuesSelectedLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.valuesSelectedLabel.Location = new System.Drawing.Point(112, 224);
			this.valuesSelectedLabel.Name = "valuesSelectedLabel";
			this.valuesSelectedLabel.Size = new System.Drawing.Size(168, 16);
			this.valuesSelectedLabel.TabIndex = 10;
			this.valuesSelectedLabel.Text = "Stock value withdrawn:";
			this.valuesSelectedLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// stockWithdrawn
			// 
			this.stockWithdrawn.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.stockWithdrawn.Location = new System.Drawing.Point(296, 224);
			this.stockWithdrawn.Name = "stockWithdrawn";
			this.stockWithdrawn.Size = new System.Drawing.Size(100, 16);
			this.stockWithdrawn.TabIndex = 12;
			this.stockWithdrawn.Text = "$";
			// 
			// okButton2
			// 
			this.okButton2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.okButton2.Location = new System.Drawing.Point(353, 284);
			this.okButton2.Name = "okButton2";
			this.okButton2.Size = new System.Drawing.Size(75, 24);
			this.okButton2.TabIndex = 14;
			this.okButton2.Text = "OK";
			this.okButton2.Click += new System.EventHandler(this.okButton2_Click);
			// 
			// cashWithdrawn
			// 
			this.cashWithdrawn.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cashWithdrawn.Location = new System.Drawing.Point(296, 256);
			this.cashWithdrawn.Name = "cashWithdrawn";
			this.cashWithdrawn.Size = new System.Drawing.Size(100, 16);
			this.cashWithdrawn.TabIndex = 17;
			this.cashWithdrawn.Text = "$";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(152, 256);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 15);
			this.label2.TabIndex = 16;
			this.label2.Text = "Cash withdrawn:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(440, 284);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 24);
			this.cancelButton.TabIndex = 18;
			this.cancelButton.Text = "Cancel";
			// 
			// editGrid1
			// 
			this.editGrid1.Columns.AddRange(new Column[] {
															 this.colSecurity,
															 this.colprice,
															 this.colTotalShares,
															 this.colMarketVal,
															 this.colWithdraw});
			this.editGrid1.FormHost = this;
			this.editGrid1.Grid = this.grid1;
			this.editGrid1.Host = null;
			this.editGrid1.ScrollToBotton = false;
			this.editGrid1.GettingCellValue += new CellEventHandler(this.editGrid1_GettingCellValue);
			this.editGrid1.SettingCellValue += new CellEventHandler(this.editGrid1_SettingCellValue);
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
			// colprice
			// 
			this.colprice.Editable = true;
			this.colprice.IsLink = false;
			this.colprice.IsOverflow = true;
			this.colprice.NotSelectable = false;
			this.colprice.NotVisible = false;
			this.colprice.RightJustify = true;
			this.colprice.Text = "Price/share";
			// 
			// colTotalShares
			// 
			this.colTotalShares.Editable = false;
			this.colTotalShares.IsLink = false;
			this.colTotalShares.IsOverflow = true;
			this.colTotalShares.NotSelectable = true;
			this.colTotalShares.NotVisible = false;
			this.colTotalShares.RightJustify = true;
			this.colTotalShares.Text = "Shares";
			// 
			// colMarketVal
			// 
			this.colMarketVal.Editable = false;
			this.colMarketVal.IsLink = false;
			this.colMarketVal.IsOverflow = true;
			this.colMarketVal.NotSelectable = true;
			this.colMarketVal.NotVisible = false;
			this.colMarketVal.RightJustify = true;
			this.colMarketVal.Text = "Market Value";
			// 
			// colWithdraw
			// 
			this.colWithdraw.Editable = true;
			this.colWithdraw.IsLink = false;
			this.colWithdraw.IsOverflow = true;
			this.colWithdraw.NotSelectable = false;
			this.colWithdraw.NotVisible = false;
			this.colWithdraw.RightJustify = true;
			this.colWithdraw.Text = "Withdraw";
			// 
			// StockWithdrawalDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(543, 325);
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.cashWithdrawn);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.okButton2);
			this.Controls.Add(this.stockWithdrawn);
			this.Controls.Add(this.valuesSelectedLabel);
			this.Controls.Add(this.grid1);
			this.Controls.Add(this.withdrawalDate);
			this.Controls.Add(this.withdrawalDateLabel);
			this.Controls.Add(this.withdrawalMember);
			this.Controls.Add(this.withdrawalMemberLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StockWithdrawalDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Stock Withdrawal";
			this.ResumeLayout(false);

		}

		
		// Populate the available security grid
		private void loadSecuritiesGrid()
		{
			Securities = currentClub.loadAllSecurities(
				currentWd.PayoutDate.IsNull?
				currentWd.TransactionDate
				:currentWd.PayoutDate.Value,
				false);
			DataList = new ArrayList();
			foreach(JalmeTro.ClubAccounting.Security s in Securities)
			{
				// Near-zero positions get no row, so only securities actually held can be chosen.
				if(Math.Abs(s.shares) < .0001)continue;
				SecurityList l = new SecurityList();
				l.sec = s;
				l.withdrawal = 0;
				DataList.Add(l);
			}
			// With every withdrawal at 0, this clears StockWithdrawals and shows the full
			// DollarAmount as cash.
			Recalc();
		}
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			// DataList was built in the constructor; setting RowCount here makes the grid start
			// pulling values through GettingCellValue.
			editGrid1.RowCount = DataList.Count;
		}
		// Populate the lot data 
		private void loadBlocksGrid()
		{
			// The step-1 columns are reused, so only their headers change.
			colTotalShares.Text = "Shares in Lot";
			colMarketVal.Text = "Date acquired";
			allLots = new Hashtable();
			DataList = new ArrayList();
			foreach(Withdrawal.StockWithdrawal sw in currentWd.StockWithdrawals)
			{
				ArrayList specifics = currentClub.getSaleableSecurityBlocks(sw.StockId,
					currentWd.PayoutDate.IsNull?
					currentWd.TransactionDate
					:currentWd.PayoutDate.Value,0);
				allLots[sw.StockId] = specifics;
				// Requested shares are filled greedily in lot order: asking 150 from lots of 100
				// and 80 gives 100 then 50. Lots after that are still listed with 0.
				decimal sharesStillToWithdraw = sw.SharesToWithdraw;
				foreach(JalmeTro.ClubAccounting.CLot l in specifics)
				{
					if(Math.Abs(l.Shares) < .00001 ) continue;
					l.SecurityID = sw.StockId; // For Future reference
					// Every lot carries the step-1 price, not its own acquisition price.
					l.Price = (double) sw.Price; // Set the price for the selected stock not the block 
					decimal toWithdrawFromLot =0;
					if( ((decimal)l.Shares )<= sharesStillToWithdraw)
					{
						toWithdrawFromLot = (decimal)l.Shares;
						sharesStillToWithdraw = sharesStillToWithdraw - toWithdrawFromLot;
					}
					else
					{
						toWithdrawFromLot = sharesStillToWithdraw;
						sharesStillToWithdraw = 0;
					}
					LotList li = new LotList();
					li.name = sw.SecurityName;
					li.lot  = l;
					li.withdrawnShares = toWithdrawFromLot;
					DataList.Add(li);
				}
			}
			
			// RowCount must be reset because DataList now holds LotList rows of a different count.
			editGrid1.RowCount = DataList.Count;
			editGrid1.ScrollToTop();
			// Builds SharesFromLot from the pre-filled amounts, so OK passes even without edits.
			RecalcBlocks();

		}
		// Recalcualte the amount
		private void Recalc()
		{
			decimal cumulative = 0.0m ;
			decimal totalShareValue = 0;
			// Rebuilt from scratch each time, so rows set back to 0 drop out of the withdrawal.
			currentWd.StockWithdrawals = new ArrayList();
			foreach(SecurityList l in DataList)
			{
				if(Math.Abs(l.sec.shares)<.00001)continue;
				decimal withdrawal = l.withdrawal;
				decimal price = (decimal)l.sec.price;
				 
				// For example, 10 shares at 25 adds 250; with a DollarAmount of 1000, the cash
				// shown is 750.
				totalShareValue += (withdrawal )* (price );
				if(withdrawal != 0)
				{
					Withdrawal.StockWithdrawal sw = 
						new Withdrawal.StockWithdrawal(l.sec.ID,
						price, withdrawal);
					sw.SecurityName = l.sec.cse_name;
					sw.StartingShares = (decimal)l.sec.shares;
					currentWd.StockWithdrawals.Add(sw);
				}
			}
			cumulative = currentWd.DollarAmount -  totalShareValue ;
			cashWithdrawn.Text = cumulative.ToString("$0.00");
			cashWithdrawnValue = cumulative;
			stockWithdrawn.Text = totalShareValue .ToString("$0.00");
		}
		// Recalc for individual security lots
		private void RecalcBlocks()
		{
			sharesWithdrawn = new Hashtable();
			currentWd.SharesFromLot = new Hashtable();
			
			foreach(Withdrawal.StockWithdrawal sw in currentWd.StockWithdrawals)
			{
				// Seeded as a boxed double, because the cast when summing below requires double.
				if(!sharesWithdrawn.ContainsKey(sw.StockId))sharesWithdrawn[sw.StockId] = 0.0;
				foreach(LotList l in DataList)
				{
					if(l.lot.SecurityID !=sw.StockId) continue;
					if(Math.Abs(l.lot.Shares ) < .00001 ) continue;
					decimal w = l.withdrawnShares;
					if(w!=0)
					{
						JalmeTro.ClubAccounting.CLot working = new JalmeTro.ClubAccounting.CLot();
						working.Shares = (double)w;
						working.ID = l.lot.ID ;
						working.SecurityID = sw.StockId;
						working.Price = (double)sw.Price;
						// The key joins stock id and lot id, so the same lot id under different
						// stocks stays distinct.
						currentWd.SharesFromLot[sw.StockId+"_"+ l.lot.ID] = working;
						sharesWithdrawn[sw.StockId] = ((double)sharesWithdrawn[sw.StockId]) + (double)w;
					}

				}
			}


		}
		/// <summary>
		/// Both edit-ended handlers only recalculate, for step 1 and step 2 respectively.
		/// </summary>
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
			string error="";
			if(Step==1)
			{
				foreach(Withdrawal.StockWithdrawal sw in currentWd.StockWithdrawals)
				{
					// StartingShares was copied from the security's holding in Recalc.
					if(sw.SharesToWithdraw > sw.StartingShares)
					error = error + "The number of shares to withdraw ("+sw.SharesToWithdraw +") of "+sw.SecurityName + " is more than you own ("
						+sw.StartingShares +").\n";
				}

				if(cashWithdrawnValue<0) error = error + "Transferred value exceeds the withdrawal value. \n";
				if(error !="")
				{
					MessageBox.Show(error);
					return;
				}
				// Step changes before loadBlocksGrid so the grid refresh it triggers casts rows as
				// LotList.
				Step =2;
				loadBlocksGrid();
				return;
			}
			else
			{
				foreach(Withdrawal.StockWithdrawal sw in currentWd.StockWithdrawals)
				{
					// Both sides are rounded to 6 places, so small double errors from summing lots
					// don't raise a false mismatch.
					if(Math.Round((double)sw.SharesToWithdraw,6) != 
						Math.Round((double)sharesWithdrawn[sw.StockId],6))
						error = error + "The sum of lot withdrawals ("+sharesWithdrawn[sw.StockId]
						+") of "+sw.SecurityName
						+ " differs from the amount entered on previous screen ("+sw.SharesToWithdraw +").\n";

				}
			
				if(error !="")
				{
					MessageBox.Show(error);
					return;
				}
			}
			// Setting DialogResult closes the modal form with OK.
			DialogResult = DialogResult.OK;
		}
		// Display Values from Data Lists
		private void editGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			if(Step ==1)
			{
				SecurityList l = (SecurityList)DataList[e.Row];
				if(e.Column==colSecurity) e.Value = l.sec.cse_name;
				if( e.Column ==colprice) e.Value = (decimal)l.sec.price;
				if( e.Column == colTotalShares) e.Value = l.sec.shares;
				// Market value is price times shares, formatted with group separators.
				if(e.Column == colMarketVal)e.Value = ((decimal) (l.sec.price*l.sec.shares)).ToString("N");
				if(e.Column == colWithdraw) e.Value = l.withdrawal;

			}
			else
			{
				LotList l = (LotList)DataList[e.Row];
				if(e.Column==colSecurity) e.Value = l.name;
				if( e.Column ==colprice) e.Value = l.lot.Price ;
				if( e.Column == colTotalShares) e.Value = l.lot.Shares;
				if(e.Column == colMarketVal)e.Value = l.lot.Date.ToString("d");
				if(e.Column == colWithdraw) e.Value = l.withdrawnShares;
			}
			
		}
		// Save Values to data List and recalc
		private void editGrid1_SettingCellValue(object sender, CellEventArgs e)
		{
			if(Step ==1)
			{
				
				// The edited price is written onto the Security object itself, so Recalc values
				// the stock at the new price.
				if( e.Column ==colprice) ((SecurityList)DataList[e.Row]).sec.price = (double)((decimal)e.Value );
				if(e.Column == colWithdraw) ((SecurityList)DataList[e.Row]).withdrawal = (decimal)e.Value ;
				Recalc();

			}
			else
			{
				if( e.Column ==colprice) ((LotList)DataList[e.Row]).lot.Price = (double)((decimal)e.Value );
				// Lot edits change only withdrawnShares; RecalcBlocks turns them into
				// SharesFromLot entries.
				if(e.Column == colWithdraw) ((LotList)DataList[e.Row]).withdrawnShares = (decimal)e.Value ;
				RecalcBlocks();
			}
		 
		}
	}
}
