/*
 * Draws a horizontal step-progress diagram onto a new bitmap. Callers add up to 20 labelled nodes,
 * change each node's status through the index AddNode returned, and call SetDimensions before
 * newBitmap. newBitmap walks the node array from left to right. For each node it draws a connector
 * toward the next node, a dot styled by status, and two lines of label text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace JalmeTro.ClubAccounting.JALVEFEN
{

	internal class ProgressClass
	{
		private struct Node
		{
			public string name;
			public string name2;
			public NodeStatus status;
		}

		private enum NodeStatus
		{
			Active, Inactive, Skipped, Complete
		}
		private Node[] nodes;
		private int numNodes;
		Font Font;
		int height;
		int width;


		/// <summary>
		/// Fills the next free slot of the fixed 20-entry array and returns its index, or -1 once
		/// full. The first node starts Active and later ones start Inactive; for example, the third
		/// call returns 2.
		/// </summary>
		public int AddNode(string name, string name2)
		{
			if (numNodes >= 20)
				return -1;
			nodes[numNodes].name = name;
			nodes[numNodes].name2 = name2;
			if (numNodes == 0)
				nodes[numNodes].status = NodeStatus.Active;
			else
				nodes[numNodes].status = NodeStatus.Inactive;

			return numNodes++;
		}
		public int AddNode(string name)
		{
			return AddNode(name, "");
		}

		/// <summary>
		/// The status setters ignore any index outside 0..numNodes-1, so passing the -1 from a full
		/// AddNode changes nothing.
		/// </summary>
		public void NodeComplete(int i)
		{
			if (-1 < i && i < numNodes)
				nodes[i].status = NodeStatus.Complete;
		}
		public void NodeActive(int i)
		{
			if (-1 < i && i < numNodes)
				nodes[i].status = NodeStatus.Active;
		}
		public void NodeInactive(int i)
		{
			if (-1 < i && i < numNodes)
				nodes[i].status = NodeStatus.Inactive;
		}
		public void NodeSkipped(int i)
		{
			if (-1 < i && i < numNodes)
				nodes[i].status = NodeStatus.Skipped;
		}

		public ProgressClass()
		{
			nodes = new Node[20];
			numNodes = 0;
			Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		}

		public System.Drawing.Bitmap newBitmap()
		{
			

			
			// width and height are set only by SetDimensions, so that call must come before this
			// one.
			Bitmap dia = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(dia);
			Pen myPen = new Pen(Color.Black, 3);
			myPen.DashStyle = DashStyle.Dot;
			
			float x =  25;
			float y =  30;
			
			g.FillRectangle(System.Drawing.Brushes.White, 0, 0, width, height);
			
			int i = 0;
			foreach(Node n in nodes)
			{
				switch(n.status)
				{
					case NodeStatus.Active:
						myPen.Color = Color.Gray;
						myPen.DashStyle = DashStyle.Solid;
						break;	
					case NodeStatus.Inactive:
						myPen.Color = Color.Gray;
						myPen.DashStyle = DashStyle.Solid;
						break;
					case NodeStatus.Complete:
						myPen.Color = Color.Blue;
						myPen.DashStyle = DashStyle.Solid;
						break;
					case NodeStatus.Skipped:
						myPen.Color = Color.Blue;
						myPen.DashStyle = DashStyle.Solid;
						break;
				}
				// The connector starts just right of the dot and is left out after the last added
				// node. For example, with width 425 and 4 nodes it runs from x+8 to x+100, since
				// (425-25)/4 = 100.
				if (i != numNodes - 1)
						g.DrawLine(myPen, x + 8, y, x + (width-25)/numNodes, y);
			
				// The switch above resets the pen colour on every pass, so this dark red affects
				// only the active node's dot.
				if (n.status == NodeStatus.Active)
					myPen.Color = Color.FromArgb(150,0,0);
				// A skipped node is drawn as a hollow 12-pixel circle; every other status gets a
				// filled 16-pixel disc, both centred on (x, y).
				if (n.status == NodeStatus.Skipped)
					g.DrawEllipse(myPen, x - 6, y - 6, 12, 12);
				else
					g.FillEllipse(myPen.Brush, x - 8, y - 8, 16, 16);

				float texty0;
				// Labels alternate, with even indices below the dot and odd ones above it, so
				// neighbouring labels sit apart.
				if (i % 2 == 0)
					texty0 = y + 6;
				else
					texty0 = y - 30;

				float texty1 = texty0 + 10;
				
				float textx0 = x - 25;
				// Only the active node's text is black; all others are grey.
				Brush B = (n.status == NodeStatus.Active) ? Brushes.Black : Brushes.Gray;

				g.DrawString(n.name, Font, B, textx0, texty0);	
				g.DrawString(n.name2, Font, B, textx0, texty1);

				// Nodes are spaced by the integer division width/numNodes. For example, width 400
				// with 4 nodes places them 100 pixels apart, starting at x = 25.
				x += width/numNodes;
				i++;
				
			}
			
			myPen.Dispose();
			g.Dispose();

			return dia;
		}

		public void SetDimensions(int h, int w)
		{
			height = h;
			width = w;
		}
	}
}
