// Stand-in placeholders for host namespaces that the project's files only import (using lines)
// and never take a type from: each namespace needs one type so the using line resolves.

namespace NLangCompany
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Melralia.SELNEZA.ICube.Service.Message
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Common
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Common.Constant
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Common.Service
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Common.Util
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Common.Util.Service
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.UI
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.CodeControls
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.ExcelControls
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.ExcelPrint
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.Filters
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.Layout
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.Print.Excel
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.Print.Extensions
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.OneControls
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.OneControls.Exceptions
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.OneControls.FlexControls
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.OneControls.FlexControls.Constraints
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.OneControls.FlexControls.TemplateControls
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.OneControls.GenericControls
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.OneControls.GridControls
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.OneControls.Implements
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Windows.OneControls.Interfaces
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.Util
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.Xlsx
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.BHC
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.BPM.Engine
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.BPM.Engine.OneGrid
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.BPM.Print
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.Construction
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.EM
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.I_Base
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.I_Base.General
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.I_Base.General.Production
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.Logistics
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.MeanPrice
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.MeanPrice.MeanPriceType
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.PCM
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.Prod.Constraints
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.Prod.PopUp
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.Prod.Prod00.FlowLabelDefinition
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.Prod.TemplateControls
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Asp.Pages.Common.TS
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.BCL.Util
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.BCL.Util.Common
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.BizRuleStore
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Control
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Control.Help
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Selneza.Free
{
    internal static class NamespacePlaceholder
    {
    }
}
