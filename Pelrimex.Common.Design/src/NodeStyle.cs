/*
 * Picks an image index, colour and font for a backup node. A base index by kind (root 0, directory
 * 1, anything else 5) is shifted by status, so a protected directory gets 2 and a deleted file 8.
 * Protected and Unknown nodes turn bold, Deleted ones gray. A ConfigNode always ends with index 9.
 */
using System;
using System.Drawing;
using Pelrimex.Common.VFS;

namespace Pelrimex.Common.Design
{
	/* NodeStyle implementation */
	public struct NodeStyle
	{
		public int ImageIndex;
		public Color Color;
		public Font Font;

		public NodeStyle(Font basefont, Color basecol, BackupNode bn)
		{
			Font bold=new Font(basefont, FontStyle.Bold);

			Font=basefont;
			Color=basecol;

			if (bn.Depth==0)
				ImageIndex=0;
			else if (bn.Type==NodeType.Directory)
				ImageIndex=1;
			else
				ImageIndex=5;

			switch(bn.Status)
			{
				case BackupStatus.Protected:
					ImageIndex++;
					Font=bold;
					break;
				case BackupStatus.Unknown:
					ImageIndex+=2;
					Font=bold;
					break;
				case BackupStatus.Deleted:
					ImageIndex+=3;
					Color=Color.Gray;
					break;	
			}
			// Only a node styled bold keeps the bold font.
			if (Font!=bold)
				bold.Dispose();

			if (bn is ConfigNode)
			{
				ImageIndex=9;
			}
		}
	}
}
