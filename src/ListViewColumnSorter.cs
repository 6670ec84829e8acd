/*
 * Orders ListView rows by the text of one column, compared without regard to case, in a direction
 * the caller chooses. The caller sets SortColumn and Order before a sort. Compare reads both on
 * every call, so a change applies from the next comparison. While Order stays at None, its
 * starting value, every pair compares equal and no order is imposed.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace AppShareLibrary
{
    /// <summary>
    /// ListViewのソートユーティリティクラス
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// ソートする列番号
        /// </summary>
        private int ColumnToSort;

        /// <summary>
        /// ソートの方向
        /// </summary>
        private SortOrder OrderOfSort;

        /// <summary>
        /// ソートに使用する大文字と小文字を区別しないIComparerクラス
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// ソート基準とする列の初期化メソッド
        /// </summary>
        public ListViewColumnSorter()
        {
            // ソートする列の初期化
            ColumnToSort = 0;

            // ソート方向の初期化
            OrderOfSort = SortOrder.None;

            // CaseInsensitiveComparer クラスの初期化
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// 2つのListViewItemを比較するメソッド
        /// </summary>
        /// <param name="x">1つ目の比較対象のListViewItem</param>
        /// <param name="y">2つ目の比較対象のListViewItem</param>
        public int Compare(Object x, Object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            // Both arguments must be ListViewItem or the cast throws, and each must have a subitem
            // at ColumnToSort, where index 0 is the item's own text. For "apple" against "Banana"
            // the case-insensitive compare is negative, so ascending puts "apple" first and
            // descending flips the sign to put it second.
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // ListViewItem の比較
            compareResult = ObjectCompare.Compare(
                                listviewX.SubItems[ColumnToSort].Text,
                                listviewY.SubItems[ColumnToSort].Text);

            // 昇順か降順か
            if (OrderOfSort == SortOrder.Ascending)
            {
                // 昇順

                // 比較結果そのまま返す

                return compareResult;

            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // 降順

                // 比較結果を反転して返す
                return (-compareResult);

            }
            else
            {
                // 未設定

                // 0 を返す
                return 0;
            }
        }

        /// <summary>
        /// ソートする列番号プロパティ
        /// </summary>
        public int SortColumn
        {
            set
            {
                // There is no range check here, so an index past a row's subitems only fails
                // inside the next Compare.
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// ソートの方向プロパティ
        /// </summary>
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

    }
}
