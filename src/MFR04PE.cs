/*
 * Declares three serializable namespace-level enums for orientation, border style and security
 * level, each numbered from 0 in declaration order.
 */
using System;
using System.Windows.Forms;
using Selneza.Asp.Common.Util;
using Selneza.Asp.Windows.UI;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Common;
using Selneza.Asp.Pages.Common;

namespace Selneza.Asp.Pages.Production
{
	#region enumerations
	
	[Serializable()]
	public enum enumOrientation {
		or0, or90, or180, or270
	}

	[Serializable()]
	public enum enumBorderStyle {
		bsNoBorder, bsDashBorder, bsSolidBorder
	}

	[Serializable()]
	public enum enumSecurity{ 
		/// <summary>
		/// seLevel_0 through seLevel_8 have the underlying values 0 to 8.
		/// </summary>
		seLevel_0,seLevel_1,seLevel_2,seLevel_3,seLevel_4,seLevel_5,seLevel_6,seLevel_7,seLevel_8
	}

	#endregion
}
