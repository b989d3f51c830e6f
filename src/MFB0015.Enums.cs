/*
 * Nests two enums in the partial MFB0015 page class: three save outcomes and a set of customize
 * choices.
 */
using System.Windows.Forms;
using Selneza.Asp.Common.Util;
using Selneza.Asp.Windows.UI;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Common.Service;
using Selneza.Asp.Common.Util.Service;
using C1.Win.C1FlexGrid;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Common.Constant;

namespace Selneza.Asp.Pages.Production
{
	public partial class MFB0015 : PageBase
	{
		public enum IsSaveType {
			YES_SAVE,
			NOT_SAVE,
			NOT_ACCEPT
		}
		
		/// <summary>
		/// Package is 0 and each later member adds one, so inserting a member shifts every later
		/// value.
		/// </summary>
		public enum eCustomize {
			Package,
			Belronex,
			Eltelio,
			EvneVan,
			BrinoTia,
			RenriTix,
			FenbeNex,
			EvsaRa,
			RalraNex,
			TalvaBex,
			quamenix,
			mirovo,
			renvotix,
			quanovik,
			teltarex,
			obbelix,
			lorvomex,
			lansazo
		}
	}
}
