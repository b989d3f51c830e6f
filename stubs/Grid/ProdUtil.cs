// Stand-in for the host framework's production helpers (Selneza.Asp.Pages.Common.Prod.Util): the
// save drivers that push grid rows through the grid's DBHandler, the common save-then-search step,
// forced removal, a required-values check, and the warehouse/process lookup caption.
namespace Selneza.Asp.Pages.Common.Prod
{
    using FlexGrid = Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid;
    using IHelpForm = Selneza.Asp.Windows.BpControls.IHelpForm;

    public static class Util
    {
        public delegate void delNoPara();

        public enum eRemoveType
        {
            SelectList
        }

        /// <summary>
        /// Saves one changed row through the grid's DBHandler (Insert for a new row, Update for a saved
        /// one), whatever IsRaiseDBHandlerEvent says. True when there was nothing to save or it saved.
        /// </summary>
        public static bool RaiseDBHandlerEventForce(FlexGrid grid, int row)
        {
            return grid.SaveRow(row);
        }

        /// <summary>Saves every changed row of the grid; stops at the first failure.</summary>
        public static bool SaveAllGridData(FlexGrid grid)
        {
            for (int row = grid.Rows.Fixed; row <= grid.RowCount; row++)
            {
                if (!grid.SaveRow(row))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Saves the pending rows of both grids, then runs the search; a failed save stops it.</summary>
        public static void OnToolBarSelectCommon(delNoPara select, FlexGrid header, FlexGrid detail)
        {
            if (header != null && !SaveAllGridData(header))
            {
                return;
            }
            if (detail != null && !SaveAllGridData(detail))
            {
                return;
            }
            select();
        }

        /// <summary>Removes the row from the grid and its table; a saved row is deleted through DBHandler first.</summary>
        public static bool RemoveForce(FlexGrid grid, int row, eRemoveType type)
        {
            return grid.RemoveRow(row);
        }

        /// <summary>False when any of the given values is empty.</summary>
        public static bool CheckNotNullColumns(FlexGrid grid, int row, ref string[] values)
        {
            if (values == null)
            {
                return true;
            }
            foreach (string value in values)
            {
                if (string.IsNullOrEmpty(value == null ? null : value.Trim()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Sets the lookup's title by location kinds: "0" warehouse, "1" process, "2" outside process; e.g. "12".</summary>
        public static void SetBaselocDialogName(IHelpForm form, string kinds)
        {
            if (form == null || kinds == null)
            {
                return;
            }
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            if (kinds.Contains("0"))
            {
                names.Add("창고");
            }
            if (kinds.Contains("1"))
            {
                names.Add("공정");
            }
            if (kinds.Contains("2"))
            {
                names.Add("외주공정");
            }
            form.CaptionText = string.Join("/", names.ToArray());
        }
    }
}
