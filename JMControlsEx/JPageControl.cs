/*
 * Keeps the current page, the page size and the record count as state. A button click computes a
 * target page and hands it to MoveTo. Setting CurrentPage, RecordsPerPage or TotalCount from code
 * only refreshes the label and never raises currentPageChanged.
 */
using System;
using System.Windows.Forms;

namespace JMControlsEx
{
    /// <summary>
    /// 分页：首页、上一页、下一页、末页，显示第几页共几页；用户翻页时引发currentPageChanged
    /// </summary>
    public class JPageControl : UserControl
    {
        private readonly Label info = new Label { AutoSize = true, Top = 6 };
        private int currentPage = 1;
        private int recordsPerPage = 20;
        private int totalCount;

        public event EventHandler currentPageChanged;

        public JPageControl()
        {
            string[] texts = { "首页", "上一页", "下一页", "末页" };
            Func<int>[] targets = { () => 1, () => currentPage - 1, () => currentPage + 1, () => PageCount };
            for (int i = 0; i < texts.Length; i++)
            {
                // Without this copy, every handler would capture the shared loop variable i, which
                // is 4 by the time any button is clicked.
                Func<int> target = targets[i];
                Button button = new Button { Text = texts[i], Name = "btn" + i, Left = 130 + i * 62, Top = 2, Width = 58, Height = 26 };
                button.Click += (s, e) => MoveTo(target());
                Controls.Add(button);
            }
            Controls.Add(info);
            ShowInfo();
        }

        public int CurrentPage
        {
            get { return currentPage; }
            set { currentPage = value; ShowInfo(); }
        }

        public int RecordsPerPage
        {
            get { return recordsPerPage; }
            set { recordsPerPage = value; ShowInfo(); }
        }

        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; ShowInfo(); }
        }

        /// <summary>共几页，至少一页</summary>
        private int PageCount
        {
            // This is ceiling division with a floor of one page: 45 records at 20 per page gives
            // (45+19)/20 = 3, and 0 records gives 0, which is raised to 1. RecordsPerPage must be
            // above zero.
            get { return Math.Max(1, (totalCount + recordsPerPage - 1) / recordsPerPage); }
        }

        private void MoveTo(int page)
        {
            // Clamping makes Previous on page 1 and Next on the last page do nothing: page 0
            // becomes 1, which equals the current page, so no event fires.
            page = Math.Max(1, Math.Min(PageCount, page));
            if (page != currentPage)
            {
                CurrentPage = page;
                if (currentPageChanged != null)
                {
                    currentPageChanged(this, EventArgs.Empty);
                }
            }
        }

        private void ShowInfo()
        {
            info.Text = "第" + currentPage + "/" + PageCount + "页";
        }
    }
}
