/*
 * Builds the layout of MFB0015's header grid from one method, InitGridH, which the page calls with
 * the grid to set up and a unique ID. It localizes 41 captions and styles each column by a running
 * position index. It then attaches key, required, not-modified, skip, multi-language, lookup and
 * combo rules by column name. Last, it removes the columns that the current customize variant,
 * controlledCTR_CD_84 and the unique ID do not need, before SetEnd closes the setup. The method
 * reads the class fields customize and controlledCTR_CD_84 and also acts on _flexH directly,
 * besides the grid passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Melralia.SELNEZA.ICube.Service.Message;

namespace Selneza.Asp.Pages.Production
{
    public partial class MFB0015 : PageBase
    {

        #region ♣ Grid 설정

        #region ▶ Control Grid Head 설정

        /// <summary>
        /// Control Grid Head 설정
        /// </summary>
        private void InitGridH(FlexGrid grid, string sUniqueID)
        {
            // The ID is stored on _flexH, not on the grid parameter, and sUniqueID is checked
            // again further down, where the ID "_flexH_0_Type" keeps the warehouse and location
            // columns.
            _flexH.UniqueID = sUniqueID;

            // Captions are positional: entry n becomes the header of column n, in the same order
            // as the i++ style calls below, so adding or moving a column means editing both lists
            // together. Only "S" and "PROJECT" are literal; every other caption comes from
            // LangUtil by language, page ID and message number, with the Korean text as the given
            // default.
            string[] cols = {
                                "S",
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1023, "실적번호"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1024, "실적일자"),
                                LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1196, "거래처"), 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1140, "PKG구분"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1222, "주야간구분"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1014, "재작업여부"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1085, "사용보고"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1025, "실적품번"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1026, "실적품명"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1017, "규격"), 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1027, "단위"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1115, "검사"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1135, "환산수량"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1136, "환산단위"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1231, "Batch 지시수량"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1232, "지시수량"), 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1238, "조장"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1200, "수량"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1028, "실적수량"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1233, "수율"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1212, "실적원가"), 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1223, "투입시간"), 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1224, "투입인원"), 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1225, "고장시간"), 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1226, "고장내역"), 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1211, "실적단가"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1173, "실적금액"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1029, "LOT번호"),
								"PROJECT",
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1010, "관리구분"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1004, "실적공정"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1003, "실적작업장"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1086, "작업자"), 
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1030, "설비"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1141, "유효기한"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1008, "구분"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1170, "실적시간"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1164, "작업인원"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1031, "비고"),
								LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1194, "출고번호"),		
		                };

            // Set Grid Column 개수
            grid.SetStart(1, 1, cols.Length + 1, 1, false);

            // Grid Head명 넣기
            grid.SetColHeadName(cols);

            #region [ 기본 Head name ]

            // Col Index
            int i = 1;

            // Set Column
            grid.SetColStyleCheck(i++, "S");

            // Column 0 is never styled, because i starts at 1, which is why the column count
            // passed to SetStart is cols.Length + 1. Trace: "S" takes 1, DOC_CD 2, DOC_DT 3, and
            // so on to CUST_NB at 41, which equals cols.Length.
            grid.SetColStyle(i++, "DOC_CD", 100, true, 24);
            grid.SetColStyle(i++, "DOC_DT", 80, true, IGlobal.InfoConfig.SFormat.YearMonthDay);
            grid.SetColStyle(i++, CL("USER_DEF_DC1_NM"), 90, true, 10);
            grid.SetColStyle(i++, "CUST_FG", 60, true, TextAlignEnum.CenterCenter);
            grid.SetColStyle(i++, "TIME_FG", 70, true, TextAlignEnum.CenterCenter);
            grid.SetColStyle(i++, "REWORK_YN", 80, true, TextAlignEnum.CenterCenter);
            grid.SetColStyle(i++, "DETAIL_YN", 60, false, TextAlignEnum.CenterCenter);
            grid.SetColStyle(i++, "PITEM_CD", 100, true, 30);
            grid.SetColStyle(i++, CL("ITEM_NM"), 200, false, 40);
            grid.SetColStyle(i++, CL("ITEM_DC"), 150, false, 40);
            grid.SetColStyle(i++, "UNIT_DC", 60, false, 4);
            grid.SetColStyle(i++, "QC_FG", 60, true, 4);
            grid.SetColNumberCurrencyStyle(i++, "CUST_QT", 102, true, IGlobal.InfoConfig.SFormat.Sys02, 17.6, false);
            grid.SetColStyle(i++, "WEIGHT_UM", 74, false, 4);
            grid.SetColNumberCurrencyStyle(i++, "WE_BATCH_QT", 100, true, IGlobal.InfoConfig.SFormat.Sys02, 17.6, false);
            grid.SetColNumberCurrencyStyle(i++, "WE_QT", 100, true, IGlobal.InfoConfig.SFormat.Sys02, 17.6, false);
            grid.SetColStyle(i++, "KWCABLE_LENGTH_QT", 60, false, IGlobal.InfoConfig.SFormat.GetSysCode("L", "02"), 17.6);
            // Unlike its neighbours, this cable quantity uses an integer mask and right alignment;
            // both KWCABLE columns are removed below unless the variant is lansazo.
            grid.SetColStyle(i++, "KWCABLE_CUST_QT", 60, true, "##,##0", 10, true, TextAlignEnum.RightCenter);
            grid.SetColNumberCurrencyStyle(i++, "ITEM_QT", 100, true, IGlobal.InfoConfig.SFormat.Sys02, 17.6, false);
            grid.SetColNumberCurrencyStyle(i++, "WE_RT", 100, false, IGlobal.InfoConfig.SFormat.Sys02, 17.6, false);
            grid.SetColNumberCurrencyStyle(i++, "EVSARA_UM", 100, false, IGlobal.InfoConfig.SFormat.Sys03, 17.6, false);
            // WORKING_TIME and TROUBLE_TIME use an "00:00" mask with centred text; they belong to
            // the renvotix-only group removed further down.
            grid.SetColStyle(i++, "WORKING_TIME", 100, true, "00:00", false, TextAlignEnum.CenterCenter);
            grid.SetColStyle(i++, "WORKING_PERSON", 100, true, "##,##0", 17.6, false);
            grid.SetColStyle(i++, "TROUBLE_TIME", 100, true, "00:00", false, TextAlignEnum.CenterCenter);
            grid.SetColStyle(i++, "TROUBLE_DC", 100, true, 60);
            grid.SetColNumberCurrencyStyle(i++, "WE_UM", 100, true, IGlobal.InfoConfig.SFormat.Sys03, 17.6, false);
            grid.SetColNumberCurrencyStyle(i++, "WE_AM", 100, false, IGlobal.InfoConfig.SFormat.Sys03, 17.6, false);
            grid.SetColStyle(i++, "LOT_NB", 80, true, 20);
            grid.SetColStyle(i++, CL("PJT_NM"), 100, true, 20);
            grid.SetColStyle(i++, CL("MGMT_NM"), 100, true, 20);
            grid.SetColStyle(i++, CL("WR_WH_NM"), 90, true);
            grid.SetColStyle(i++, CL("WR_LC_NM"), 90, true);
            grid.SetColStyle(i++, CL("PLN_NM"), 80, true);
            grid.SetColStyle(i++, CL("EQUIP_NM"), 100, true, 30);
            grid.SetColStyle(i++, "EXPIRATION_DT", 80, true, IGlobal.InfoConfig.SFormat.YearMonthDay);
            // STATUS_FG has length 1 and holds a one-character code; FenbeNex maps the codes "0"
            // to "3" to labels below.
            grid.SetColStyle(i++, "STATUS_FG", 100, true, 1);
            // USER_DEF_DC1 is plain text only for obbelix. Every other variant gets a number
            // format with one decimal place.
            if (customize == eCustomize.obbelix)
            {
                grid.SetColStyle(i++, "USER_DEF_DC1", 80, true);
            }
            else
            {
                grid.SetColNumberCurrencyStyle(i++, "USER_DEF_DC1", 80, true, "###.0", 3.1);
            }
            // P_NUMBER is styled for every variant but kept only for FenbeNex, where it shows one
            // decimal place with thousands grouping.
            grid.SetColNumberCurrencyStyle(i++, "P_NUMBER", 80, true, "#,###.0", 17.1, false);
            grid.SetColStyle(i++, CL("REMARK_DC"), 100, true, 60);
            // After this call i is 42, one past the last caption, so every entry in cols has been
            // given a style.
            grid.SetColStyle(i++, "CUST_NB", 100, false, 24);

            // 자동 이동시킬 열 설정
            grid.SetAutoMoveColumn("DOC_DT");
            // Control Grid 구분자 컬럼 설정
            grid.SetPKColumn("DOC_CD");

            // NotNull Column 설정
            if (customize == eCustomize.Eltelio)
            {
                // QC_FG is required only for Eltelio, the one variant that keeps that column; it
                // is removed below for all others.
                grid.SetNotNullColumn("DOC_DT", "PITEM_CD", "QC_FG");
                // For Eltelio, QC_FG is listed as not-modified together with DOC_CD; the other
                // branches list only DOC_CD.
                grid.SetNotModifiedColumn("DOC_CD", "QC_FG");
            }
            else if (customize == eCustomize.FenbeNex)
            {
                // STATUS_FG and USER_DEF_DC1 are required only here because FenbeNex is the only
                // variant that keeps them.
                grid.SetNotNullColumn("DOC_DT", "PITEM_CD", "STATUS_FG", "USER_DEF_DC1");
                grid.SetNotModifiedColumn("DOC_CD");
            }
            else if (controlledCTR_CD_84 != 0)
            {
                // The variant checks come first, so a Eltelio or FenbeNex setup never gets ITEM_QT
                // required, even when controlledCTR_CD_84 is non-zero.
                grid.SetNotNullColumn("DOC_DT", "PITEM_CD", "ITEM_QT");
                grid.SetNotModifiedColumn("DOC_CD");
            }
            else
            {
                // Reached when controlledCTR_CD_84 is 0 and the variant is neither Eltelio nor
                // FenbeNex. For example, a value of 1 takes the branch above, so ITEM_QT is
                // required, yet EXPIRATION_DT is removed further down, because only the value 2
                // keeps it.
                grid.SetNotNullColumn("DOC_DT", "PITEM_CD");
                grid.SetNotModifiedColumn("DOC_CD");
            }

            // lansazo also skips ITEM_QT and the cable length column. It is the only variant that
            // keeps the KWCABLE columns.
            if (customize == eCustomize.lansazo)
            {
                grid.SetSkipColumn("DETAIL_YN",
                    CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC",
                    "KWCABLE_LENGTH_QT", "ITEM_QT");
            }
            else
            {
                grid.SetSkipColumn("DETAIL_YN",
                    CL("ITEM_NM"), CL("ITEM_DC"), "UNIT_DC");
            }

            // Names are passed here without CL(...), while the style and lookup calls wrap the
            // same names in CL(...).
            grid.SetMultiLanguage(
                 "WR_WH_NM", "WR_LC_NM", "ITEM_NM", "ITEM_DC", "PJT_NM",
                 "MGMT_NM", "PLN_NM", "EQUIP_NM", "REMARK_DC");

            // Lookups are attached before any removal, so the warehouse and location lookups are
            // declared even when those two columns are removed later. In each call, the second
            // argument names the code field that goes with the displayed column, for example
            // WR_WH_CD for CL("WR_WH_NM").
            grid.SetCodeHelp(CL("WR_WH_NM"), "WR_WH_CD", CL("WR_WH_NM"), CODEHELP_DEF.WR_WH,        CL("WR_WH_NM"));
            grid.SetCodeHelp(CL("WR_LC_NM"), "WR_LC_CD", CL("WR_LC_NM"), CODEHELP_DEF.WR_LC_CD,     CL("WR_LC_NM"));
            grid.SetCodeHelp(CL("PLN_NM"),   "PLN_CD",   CL("PLN_NM"),   CODEHELP_DEF.PLN_CD_PHG,   CL("PLN_NM"));
            // The item lookup sits on the code column itself and names CL("ITEM_NM") as its third
            // argument, so both PITEM_CD and the item name column are tied to one search.
            grid.SetCodeHelp("PITEM_CD",     "PITEM_CD", CL("ITEM_NM"),  CODEHELP_DEF.ITEM_MAB,    "PITEM_CD");
            grid.SetCodeHelp(CL("PJT_NM"),   "PJT_CD",   CL("PJT_NM"),   CODEHELP_DEF.PJT_MB,       CL("PJT_NM"));
            grid.SetCodeHelp(CL("MGMT_NM"),  "MGMT_CD",  CL("MGMT_NM"),  CODEHELP_DEF.MGMT_UMP,     CL("MGMT_NM"));
            grid.SetCodeHelp(CL("EQUIP_NM"), "EQUIP_CD", CL("EQUIP_NM"), CODEHELP_DEF.MGMT_UMP,     CL("EQUIP_NM"));
            // LOT_NB names itself in all three column positions and uses a lookup definition
            // specific to this page.
            grid.SetCodeHelp("LOT_NB",       "LOT_NB",   "LOT_NB",       CODEHELP_DEF.MFB0015_SITEM_LOT_H, "LOT_NB");

            // 재작업 여부 관련 Combo 설정
            DataTable dtComboList = CtrlCode.GetCodeData2("USR_YN");

            // dtComboList is reused. It holds the USR_YN codes when REWORK_YN is mapped and is
            // then reassigned to the QC_FG codes, so each SetDataMap receives the table that is
            // current at its call. Both maps pair FLAG_CD values with FLAG_NM labels.
            grid.SetDataMap("REWORK_YN", dtComboList, "FLAG_CD", "FLAG_NM");
            dtComboList = CtrlCode.GetCodeData2("QC_FG");
            grid.SetDataMap("QC_FG", dtComboList, "FLAG_CD", "FLAG_NM");
            // Stored values "0" and "1" pair by position with the localized labels for messages
            // 1083 and 1084.
            grid.SetDataMap("DETAIL_YN",
                            new string[] { "0", "1" }, new string[] {
                                LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1083, "무"),
                                LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1084, "유")
                            });
            // CUST_FG gets its map only for EvneVan, the only variant that keeps the column.
            if (customize == eCustomize.EvneVan)
            {
                grid.SetDataMap("CUST_FG",
                                new string[] { "0", "1" }, new string[] {
                                    LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1138, "여"),
                                    LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1139, "부")
                                });
            }
            if (this.customize == eCustomize.FenbeNex)
            {
                // The four codes "0" to "3" pair by position with the four localized labels. This
                // map and the TIME_FG map are set on _flexH, not on the grid parameter.
                this._flexH.SetDataMap("STATUS_FG",
                    new string[] { "0", "1", "2", "3" },
                    new string[] { 
                        LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1166, "주간정상"), 
                        LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1167, "주간잔업"), 
                        LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1168, "야간정상"), 
                        LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1169, "야간잔업") }
                    );
            }
            if (this.customize == eCustomize.renvotix)
            {
                // TIME_FG stores "0" or "1", shown as the localized labels for messages 1220 and
                // 1221. The column itself survives only for renvotix.
                this._flexH.SetDataMap("TIME_FG",
                    new string[] { "0", "1" },
                    new string[] { 
                        LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1220, "주간"), 
                        LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1221, "야간")
                    } 
                );
            }

            // Only BrinoTia keeps CUST_QT and WEIGHT_UM; every other variant loses both.
            if (customize != eCustomize.BrinoTia)
            {
                // 관리에서 숨긴 그리드 컬럼
                grid.Cols.Remove("CUST_QT");
                grid.Cols.Remove("WEIGHT_UM");
            }

            // Only Eltelio keeps the inspection column.
            if (customize != eCustomize.Eltelio)
            {
                // 관리에서 숨긴 그리드 컬럼
                grid.Cols.Remove("QC_FG");
            }

            // The CUST_FG map above is set only for EvneVan, so every variant that removes the
            // column here never had a map attached to it.
            if (customize != eCustomize.EvneVan)
            {
                // 관리에서 숨긴 그리드 컬럼
                grid.Cols.Remove("CUST_FG");
            }

            // Only FenbeNex keeps the user-defined value, number and status columns.
            if (customize != eCustomize.FenbeNex)
            {
                // These three are dropped for every variant except FenbeNex. For other variants
                // this matches their required lists above, which never name STATUS_FG or
                // USER_DEF_DC1.
                grid.Cols.Remove("USER_DEF_DC1");
                grid.Cols.Remove("P_NUMBER");
                grid.Cols.Remove("STATUS_FG");
            }

            // Only EvsaRa keeps its unit price column.
            if (customize != eCustomize.EvsaRa)
            {
                // EVSARA_UM is the only column styled with Sys03 that survives for any variant
                // other than teltarex, and only for EvsaRa.
                grid.Cols.Remove("EVSARA_UM");
            }

            // The delivery number column stays for RalraNex and TalvaBex alike.
            if (customize != eCustomize.RalraNex && customize != eCustomize.TalvaBex)
            {
                grid.Cols.Remove("CUST_NB");
            }

            // Expiry date shows only when controlledCTR_CD_84 is exactly 2. For a variant other
            // than Eltelio or FenbeNex, the value 2 also makes ITEM_QT required through the branch
            // above.
            if (controlledCTR_CD_84 != 2)
            {
                grid.Cols.Remove("EXPIRATION_DT");
            }

            // All conditions must hold for removal. RenriTix and Eltelio keep the warehouse and location
            // columns for any grid ID, and the "_flexH_0_Type" grid keeps them for any variant.
            if (customize != eCustomize.RenriTix && customize != eCustomize.Eltelio && !sUniqueID.Equals("_flexH_0_Type"))
            {
                // Example: RenriTix with any ID keeps both columns, obbelix with "_flexH_0_Type"
                // keeps them, and obbelix with any other ID loses both.
                grid.Cols.Remove(CL("WR_WH_NM"));
                grid.Cols.Remove(CL("WR_LC_NM"));
            }

            // For Eltelio the warehouse and location columns become required and are relabelled as
            // receiving warehouse and receiving location.
            if (customize == eCustomize.Eltelio)
            {
                // For Eltelio, the list read here is DOC_DT, PITEM_CD and QC_FG from the branch
                // above. Copying it and appending the two names passes all five back, so the
                // earlier three stay listed.
                List<string> tempList = new List<string>(_flexH.GetNotNullColumn());

                tempList.AddRange(new string[] { CL("WR_WH_NM"), CL("WR_LC_NM") });
                _flexH.SetNotNullColumn(tempList.ToArray());

                // These captions replace the ones the two columns took from the cols array.
                // Indexing by name works only because the removal above exempts Eltelio.
                _flexH.Cols[CL("WR_WH_NM")].Caption = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1113, "입고창고");
                _flexH.Cols[CL("WR_LC_NM")].Caption = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "MFB0015", 1114, "입고장소");
            }

            // Only renvotix keeps the shift, working time, headcount and trouble columns.
            if (customize != eCustomize.renvotix)
            {
                // All five shift and trouble columns go together, leaving renvotix as the only
                // variant that also uses the TIME_FG map set above.
                grid.Cols.Remove("TIME_FG");
                grid.Cols.Remove("WORKING_TIME");
                grid.Cols.Remove("WORKING_PERSON");
                grid.Cols.Remove("TROUBLE_TIME");
                grid.Cols.Remove("TROUBLE_DC");
            }

            // Only teltarex keeps the batch, instructed quantity, rate, unit price and amount
            // columns.
            if (customize != eCustomize.teltarex)
            {
                // WE_BATCH_QT, WE_QT, WE_UM, WE_RT and WE_AM are styled with number formats above
                // but are kept only for teltarex.
                grid.Cols.Remove("WE_BATCH_QT");
                grid.Cols.Remove("WE_QT");
                grid.Cols.Remove("WE_UM");
                grid.Cols.Remove("WE_RT");
                grid.Cols.Remove("WE_AM");
            }

            // Only quamenix keeps the user-defined name column, and only there does it get a
            // lookup that writes the code into USER_DEF_DC1.
            if (customize != eCustomize.quamenix)
            {
                // For every variant except quamenix, the user-defined name column goes, and its
                // lookup is never attached.
                grid.Cols.Remove(CL("USER_DEF_DC1_NM"));
            }
            else
            {
                // The lookup is attached only after the other removals, and only when the column
                // is sure to stay.
                grid.SetCodeHelp(CL("USER_DEF_DC1_NM"), "USER_DEF_DC1", CL("USER_DEF_DC1_NM"), CODEHELP_DEF.DEFINE_CODE, CL("USER_DEF_DC1_NM"));
            }

            // The cable length and cable quantity columns are kept only for lansazo, matching its
            // skip list above.
            if (customize != eCustomize.lansazo)
            {
                // For lansazo, KWCABLE_LENGTH_QT is also in the skip list above, while
                // KWCABLE_CUST_QT stays editable in the normal way.
                grid.Cols.Remove("KWCABLE_LENGTH_QT");
                grid.Cols.Remove("KWCABLE_CUST_QT");
            }

            // End Setting
            grid.SetEnd();
            // Cell notes are turned on, and IsRaiseDBHandlerEvent is turned off just below, only
            // after SetEnd, so both settings apply to the grid once all the column removals above
            // are done.
            grid.CellNoteInfo.EnabledCellNote = true;

            // 서버 연동 방지
            grid.IsRaiseDBHandlerEvent = false;

            #endregion
        }

        #endregion

        #endregion
    }
}
