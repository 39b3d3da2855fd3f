/*
 * Positions each tile once, when it is added, from its index, the owner's Width, ZCount and
 * ZHeight, and then makes it a child control. Clear removes and disposes every tile it added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JMControlsEx
{
    /// <summary>皮肤图块：会员级别、图片名称</summary>
    public class JPictureBox : PictureBox
    {
        public string ZVip { get; set; }
        public string ZImageNames { get; set; }
        public bool Default { get; set; }
        public bool SFVisibleClose { get; set; }
    }

    /// <summary>
    /// 图块列表：每行ZCount个，高ZHeight；点击一个图块时引发SelectItemChanged，sender为该图块
    /// </summary>
    public class JPictureBoxData : Control
    {
        private const int Gap = 4;

        public JPictureBoxData()
        {
            Items = new JPictureBoxItems(this);
        }

        public JPictureBoxItems Items { get; private set; }
        public int ZCount { get; set; }
        public int ZHeight { get; set; }
        public Color BaseColor { get; set; }

        public event EventHandler SelectItemChanged;

        public class JPictureBoxItems
        {
            private readonly JPictureBoxData owner;
            private readonly List<JPictureBox> items = new List<JPictureBox>();

            internal JPictureBoxItems(JPictureBoxData owner)
            {
                this.owner = owner;
            }

            public void Add(JPictureBox item)
            {
                // ZCount and Width must be set before adding. A later resize does not move tiles
                // that are already placed, and a ZCount of 0 makes this division throw.
                int width = owner.Width / owner.ZCount;
                // Example: Width 300, ZCount 3 and ZHeight 50 give a width of 100. The fifth tile
                // (index 4) lands in column 1, row 1, at x = 100+2 = 102 and y = 54+2 = 56, with a
                // size of 96 by 50.
                item.SetBounds(items.Count % owner.ZCount * width + Gap / 2, items.Count / owner.ZCount * (owner.ZHeight + Gap) + Gap / 2, width - Gap, owner.ZHeight);
                item.SizeMode = PictureBoxSizeMode.StretchImage;
                item.Click += owner.ItemClick;
                items.Add(item);
                owner.Controls.Add(item);
            }

            public void Clear()
            {
                foreach (JPictureBox item in items)
                {
                    owner.Controls.Remove(item);
                    // The tiles are disposed here, so a tile cannot be added again after Clear.
                    item.Dispose();
                }
                items.Clear();
            }
        }

        private void ItemClick(object sender, EventArgs e)
        {
            if (SelectItemChanged != null)
            {
                SelectItemChanged(sender, e);
            }
        }
    }
}
