/*
 * Expands every "{#Label*args#}" placeholder in a template string into text from a renderer method
 * of the same class, chosen by the label. ReplaceHtmlTag finds all placeholders in the input once
 * and then handles them in document order. For each one it separates the label from the argument
 * text and hands the argument text to GetTagID. Each switch case then converts the positions it
 * needs to int, or passes them on as strings, and puts the renderer's result in place of every
 * copy of that placeholder. A single StringBuilder is the only state carried from one placeholder
 * to the next, and its text is returned when the loop ends.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class CylaRexCMS : CylaRex.InterfaseHtml.IHtmlTag
{

    #region  模板标签解析

    /// <summary>
    /// Returns the template with each recognised placeholder replaced and each unrecognised one
    /// left exactly as written. Nothing here catches exceptions, so a bad number, a missing
    /// argument position or an exception from a renderer ends the whole call and the partly built
    /// text is lost. For example, "&lt;b&gt;{#Total*#}&lt;/b&gt;" comes back as "&lt;b&gt;", then
    /// whatever Total() returns, then "&lt;/b&gt;"; a template with no "{#" in it comes back with
    /// the same characters it went in with.
    /// </summary>
    public string ReplaceHtmlTag(string temp)
    {
        // The pattern is lazy and "." does not cross a newline. Each match runs from a "{#" to
        // the nearest "#}" after it on the same line, so two tags on one line come back as two
        // separate matches.
        string pattern = "{#(.*?)#}";
        // Every Replace below works on this one builder. Each search for a placeholder therefore
        // runs over text that already holds the output of the placeholders handled before it, not
        // over the original template.
        System.Text.StringBuilder mTemp = new System.Text.StringBuilder();
        mTemp.Append(temp);
        // The matches come from a snapshot of the untouched input. The loop therefore visits only
        // placeholders that were written in the template, and markup returned by a renderer is
        // never scanned for new "{#...#}" tags. Replace still searches the whole builder, so if a
        // renderer's output contains the exact text of a later placeholder, that later Replace
        // changes it too.
        System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(mTemp.ToString(), pattern);
        // Matches arrive left to right. A placeholder written twice in the template gives two
        // matches. The first iteration replaces both copies, because StringBuilder.Replace changes
        // every occurrence. The second iteration still converts the arguments and calls the
        // renderer again, but its Replace finds nothing left to change.
        foreach (System.Text.RegularExpressions.Match mCollection in mc)
        {
            String OldTag = "";
            // OldTag is the full matched text, both delimiters included, for example
            // "{#Hope_ZiXunDH*5#}". It doubles as the search string for the Replace in whichever
            // case runs.
            OldTag = mCollection.ToString();
            // A match always begins with "{#", so strStart always comes out as 2, the first
            // character after the opening delimiter.
            int strStart = OldTag.ToString().IndexOf("{#") + 2;
            // IndexOf finds the first "#}", which with the lazy pattern is the end of this tag.
            int strEnd = OldTag.ToString().IndexOf("#}");
            if (OldTag.ToString().Substring(strStart, strEnd - strStart).ToString() != null)
            {
                // nowFlag is the text between the delimiters. For "{#Hope_ZiXunDH*5#}", strStart
                // is 2 and strEnd is 16, so Substring(2, 14) gives "Hope_ZiXunDH*5". For "{##}",
                // both indexes are 2 and nowFlag is the empty string.
                string nowFlag = OldTag.ToString().Substring(strStart, strEnd - strStart);
                // Splitting on '*' puts the label in element 0 and the argument text in element 1,
                // so "Hope_ZiXunDH*5" becomes ["Hope_ZiXunDH", "5"]. Any text after a second '*'
                // goes into further elements, which are never read.
                string[] strFlag = nowFlag.Split('*');
                // The label keeps any spaces written around it, because nothing trims it. "{#
                // Total *#}" therefore carries the label " Total " and matches no case.
                String LabelName = strFlag[0].ToString();
                // strFlag[1] is read for every placeholder before the label is checked, so every
                // tag needs a '*' even when its renderer takes no arguments. "{#Total#}" and
                // "{##}" split into a single element and throw IndexOutOfRangeException here,
                // while "{#Total*#}" hands an empty string to GetTagID. Each case below indexes
                // the result by position.
                String[] TagID = GetTagID(strFlag[1].ToString());
                #region  解析标签
                // Each case string is compared with the label exactly, including letter case, so
                // "total" matches nothing. A label with no matching case runs no code, and its
                // placeholder stays in the output as written, delimiters and all.
                switch (LabelName)
                {
                        #region cylaRex_HuoYueLouPan
                    // Needs at least six elements in TagID, positions 0 to 5, all converted with
                    // Convert.ToInt32; any elements past position 5 are ignored. Convert.ToInt32
                    // on a string parses with the current culture, accepts surrounding white space
                    // and a leading sign, and turns null into 0. It throws FormatException for
                    // text such as "abc" and OverflowException for values outside the int range,
                    // such as "3000000000".
                    case "cylaRex_HuoYueLouPan":
                        {
                            // C# evaluates the arguments left to right before the call, so the
                            // first element that fails to convert stops the whole expansion and
                            // the renderer never runs for this tag. Replace returns the builder it
                            // was called on, so the assignment leaves mTemp as the same object. A
                            // null result from a renderer removes the placeholder, because
                            // StringBuilder.Replace treats a null replacement as empty.
                            mTemp = mTemp.Replace(OldTag.Trim(), cylaRex_HuoYueLouPan(Convert.ToInt32(TagID[0]),
                                Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]),
                                Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5])
                                ));
                        }
                        break;
                        #endregion
                        #region 租房(Hope版)
                    // Five integers, positions 0 to 4. If TagID is shorter, the first index past
                    // its end throws IndexOutOfRangeException after the earlier positions have
                    // already been converted.
                    case "Hope_ChuZu":
                        {
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    Hope_ChuZu(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]))
                                );
                        }
                        break;
                        #endregion
                        #region 出售(Hope版)
                    case "Hope_ChuShou":
                        // Same argument form as Hope_ChuZu: five integers from positions 0 to 4.
                        mTemp = mTemp.Replace(OldTag.Trim(), Hope_ChuShou(Convert.ToInt32(TagID[0]),
                         Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4])));
                        break;
                        #endregion
                        #region Hope_TuiJianLP
                    case "Hope_TuiJianLP":
                        {
                            // Eight integers, positions 0 to 7. With exactly eight elements every
                            // value is used, and a ninth would be skipped.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_TuiJianLP(Convert.ToInt32(TagID[0]),
                            Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7])));
                        };
                        break;
                    #endregion
                    #region Hope_FriendSite
                    case "Hope_FriendSite":
                        {
                            // Five integers, positions 0 to 4, the same form as the two tags
                            // handled above.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_FriendSite(Convert.ToInt32(TagID[0]),
                            Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4])));
                        };
                        break;
                    #endregion
                    #region Hope_ZhongJieDP
                    case "Hope_ZhongJieDP":
                        {
                            // Nine integers, positions 0 to 8; each one has to be numeric text, or
                            // null, which converts to 0.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ZhongJieDP(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]),
                            Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8])));
                        };
                        break;
                    #endregion
                    #region Hope_ZuiXinKP
                    case "Hope_ZuiXinKP":
                        {
                            // Nine positions in all. Position 5 is passed on as raw text and the
                            // eight around it are converted to int, so position 5 is the only one
                            // that may hold non-numeric text.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ZuiXinKP(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]),
                            Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), TagID[5], Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8])));
                        };
                        break;
                    #endregion
                    #region Hope_RePingLP
                    case "Hope_RePingLP":
                        // Eight positions: integers at 0 to 4 and at 6 and 7, text at 5.
                        // Convert.ToString on a string returns that same string, so position 5
                        // reaches the renderer unchanged, null included.
                        mTemp = mTemp.Replace(OldTag.Trim(), Hope_RePingLP(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]),
                        Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToString(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7])));
                        break;
                    #endregion
                    #region Hope_RenQiPH
                    case "Hope_RenQiPH":
                        // Same layout as Hope_RePingLP: text at position 5, integers at the other
                        // seven positions.
                        mTemp = mTemp.Replace(OldTag.Trim(), Hope_RenQiPH(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]),
                        Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToString(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7])));
                        break;
                    #endregion
                    #region Hope_XinFangLHV
                    case "Hope_XinFangLHV":
                        // Eleven positions: integers at 0 to 4 and at 6 to 10, text at 5. The
                        // single text slot sits at the same index as in the eight-position tags
                        // above.
                        mTemp = mTemp.Replace(OldTag.Trim(), Hope_XinFangLHV(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]),
                        Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToString(TagID[5]), Convert.ToInt32(TagID[6]),
                        Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToInt32(TagID[10])));
                        break;
                    #endregion
                    #region Hope_XinFangRJV
                    case "Hope_XinFangRJV":
                        // Same eleven-position layout as Hope_XinFangLHV: text at 5, integers
                        // everywhere else from 0 to 10.
                        mTemp = mTemp.Replace(OldTag.Trim(), Hope_XinFangRJV(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]),
                        Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToString(TagID[5]), Convert.ToInt32(TagID[6]), 
                        Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToInt32(TagID[10])));
                        break;
                    #endregion
                    #region Fillarea
                    case "Fillarea":
                        // Both arguments are passed as strings with no conversion, so this tag
                        // cannot fail on number format. It still needs at least two elements in
                        // TagID.
                        mTemp = mTemp.Replace(OldTag.Trim(), Fillarea(TagID[0], TagID[1]));
                        break;
                    #endregion
                    #region Hope_GongYu
                    case "Hope_GongYu":
                        // Eight integers, positions 0 to 7.
                        mTemp = mTemp.Replace(OldTag.Trim(),
                        Hope_GongYu(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]),
                         Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7])));
                        break;
                    #endregion
                    #region HopeBieShu
                    case "Hope_BieShu":
                        // Eight integers, positions 0 to 7, the same count as Hope_GongYu.
                        mTemp = mTemp.Replace(OldTag.Trim(),
                            Hope_BieShu(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]))
                        );
                        break;
                    #endregion
                    #region Hope_HuXingCx
                    case "Hope_HuXingCx":
                        // Three integers, positions 0 to 2. The five tags after this one share the
                        // same three-integer form.
                        mTemp = mTemp.Replace(OldTag.Trim(),
                            Hope_HuXingCx(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]))
                        );
                        break;
                    #endregion
                    #region Hope_MianJiCx
                    case "Hope_MianJiCx":
                        // Three integers, positions 0 to 2.
                        mTemp = mTemp.Replace(OldTag.Trim(),
                            Hope_MianJiCx(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]))
                        );
                        break;
                    #endregion
                    #region Hope_JiaGeCx
                    case "Hope_JiaGeCx":
                        // Three integers, positions 0 to 2.
                        mTemp = mTemp.Replace(OldTag.Trim(),
                            Hope_JiaGeCx(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]))
                        );
                        break;
                    #endregion
                    #region Hope_ChuZuHXCx
                    case "Hope_ChuZuHXCx":
                        // Three integers, positions 0 to 2.
                        mTemp = mTemp.Replace(OldTag.Trim(),
                            Hope_ChuZuHXCx(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]))
                        );
                        break;
                    #endregion
                    #region Hope_ChuZuZJCx
                    case "Hope_ChuZuZJCx":
                        // Three integers, positions 0 to 2.
                        mTemp = mTemp.Replace(OldTag.Trim(),
                            Hope_ChuZuZJCx(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]))
                        );
                        break;
                    #endregion
                    #region Hope_ChuZuMJCx
                    case "Hope_ChuZuMJCx":
                        // Three integers, positions 0 to 2.
                        mTemp = mTemp.Replace(OldTag.Trim(),
                            Hope_ChuZuMJCx(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]))
                        );
                        break;
                    #endregion
                    #region Hope_JinRiRDFY
                    case "Hope_JinRiRDFY":
                        // Eight positions with text at 5 and integers at 0 to 4, 6 and 7, the
                        // layout also used by Hope_RePingLP and Hope_RenQiPH.
                        mTemp = mTemp.Replace(OldTag.Trim(), Hope_JinRiRDFY(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]),
                        Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToString(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7])));
                        break;
                    #endregion
                    #region ZuiHuoLouPan
                    case "Hope_ZuiHuoLP":
                        {
                            // Seven positions: integers at 0 to 2, text at 3 and 4, integers at 5
                            // and 6.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ZuiHuoLP(Convert.ToInt32(TagID[0]),
                        Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToString(TagID[3]), Convert.ToString(TagID[4]),
                        Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6])));
                        };
                        break;
                    #endregion
                    #region Hope_FangWuCZ
                    case "Hope_FangWuCZ":
                        {
                            // Nine integers, positions 0 to 8.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    Hope_FangWuCZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]))
                                );
                        }
                        break;
                    #endregion
                    #region Hope_FangWuQZ
                    case "Hope_FangWuQZ":
                        {
                            // Seven integers, positions 0 to 6.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    Hope_FangWuQZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6])));
                        }
                        break;
                    #endregion
                    #region Hope_ShangPuCZ
                    case "Hope_ShangPuCZ":
                        {
                            // Eight integers, positions 0 to 7.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    Hope_ShangPuCZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7])));
                        }
                        break;
                    #endregion
                    #region Hope_DuanQiCQZ
                    case "Hope_DuanQiCQZ":
                        {
                            // Eight integers, positions 0 to 7.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    Hope_DuanQiCQZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7])));
                        }
                        break;
                    #endregion
                    #region Hope_ZJChuShou
                    case "Hope_ZJChuShou":
                        {
                            // Nine integers, positions 0 to 8.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    Hope_ZJChuShou(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8])));
                        }
                        break;
                    #endregion
                    #region Hope_QiuGou
                    case "Hope_QiuGou":
                        {
                            // Eight integers, positions 0 to 7.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    Hope_QiuGou(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7])));
                        }
                        break;
                    #endregion
                    #region Hope_ZiXun
                    case "Hope_ZiXun":
                        {
                            // Ten positions: integers at 0 and 1 and at 3 to 9, text at 2.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    Hope_ZiXun(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToString(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9])));
                        }
                        break;
                    #endregion
                    #region Hope_ZiXunDH
                    case "Hope_ZiXunDH":
                        {
                            // One integer from position 0. Any further elements are allowed and
                            // ignored.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    Hope_ZiXunDH(Convert.ToInt32(TagID[0])));
                        }
                        break;
                    #endregion
                    #region 信用等级商铺
                    case "cylaRexShopShowByCredit":
                        {
                            // Uses int.Parse rather than Convert.ToInt32. For numeric text the
                            // results are the same, but a null element throws
                            // ArgumentNullException here instead of becoming 0. Reads two values,
                            // positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    cylaRexShopShowByCredit(int.Parse(TagID[0]),
                                                                  int.Parse(TagID[1]))
                                );
                        }
                        break;
                    #endregion
                    #region ShouYeYouQingLianjie
                    case "ShouYeYouQingLianjie":
                        {
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    ShouYeYouQingLianjie(int.Parse(TagID[0]))
                                );
                        }
                        break;
                    #endregion
                    #region ErShouFangPingLu
                    case "ErShouFangPingLu":
                        {
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    ErShouFangPingLu(int.Parse(TagID[0]))
                                );
                        }
                        break;
                    #endregion
                    #region 经纪人二手房搜索出售最新房源信息
                    case "ErShouZuiXinChuShouXinXi":
                        {
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    ErShouZuiXinChuShouXinXi(int.Parse(TagID[0]), int.Parse(TagID[1]))
                                );
                        }
                        break;
                    #endregion
                    #region 二手房房源详细信息 展开收缩
                    case "ErShouFangInfoMore":
                        {
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    ErShouFangInfoMore(int.Parse(TagID[0]))
                                );
                        }
                        break;
                    #endregion
                    #region 二手房房源信息
                    case "ErShouFangInfo":
                        {
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    ErShouFangInfo(int.Parse(TagID[0]))
                                );
                        }
                        break;
                    #endregion
                    #region 更多搜索条件
                    case "Total":
                        {
                            // Takes no arguments and TagID is not read, but the placeholder still
                            // needs its '*' for the split before the switch, as in "{#Total*#}".
                            mTemp = mTemp.Replace(OldTag.Trim(), Total());
                        }
                        break;
                    #endregion
                    #region 房源区属价格层数差别
                    case "fangyuan":
                        {
                            // No arguments; the placeholder is written as "{#fangyuan*#}", or with
                            // any argument text, which is ignored.
                            mTemp = mTemp.Replace(OldTag.Trim(), fangyuan());
                        }
                        break;
                    #endregion
                    #region 短期出租合租
                    case "DuanQiCZ_R":
                        {
                            // No arguments; anything after the '*' is still passed to GetTagID but
                            // not used here.
                            mTemp = mTemp.Replace(OldTag.Trim(), DuanQiCZ_R());
                        }
                        break;
                    #endregion
                    #region 首页通知公告
                    case "Hope_Announce":
                        {
                            // No arguments, so this tag needs only its label and a '*'.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_Announce());
                        }
                        break;
                    #endregion
                    #region 中介主页安然人气排行
                    case "ZhuYeAnRenQiPaiHang":
                        {
                            // One integer from position 0, converted with Convert.ToInt32, so a
                            // null element becomes 0.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                  ZhuYeAnRenQiPaiHang(Convert.ToInt32(TagID[0])));
                        }
                        break;
                    #endregion
                    #region Hope_TuiJianCS
                    case "Hope_TuiJianCS":
                        {
                            // Twelve positions: integers at 0 to 9, text at 10 and 11. With only
                            // eleven elements, all ten integers and position 10 are read before
                            // position 11 throws IndexOutOfRangeException.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_TuiJianCS(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11])));
                        }
                        break;
                    #endregion
                    #region Hope_JingPinXiaoQuESF
                    case "Hope_JingPinXiaoQuESF":
                        {
                            // Eleven positions: integers at 0 to 7, text at 8 to 10.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_JingPinXiaoQuESF(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToString(TagID[8]), Convert.ToString(TagID[9]), Convert.ToString(TagID[10])));
                        }
                        break;
                    #endregion
                    #region Hope_GeRenCS
                    case "Hope_GeRenCS":
                        {
                            // Fourteen positions: integers at 0 to 9, text at 10 to 13.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_GeRenCS(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13])));
                        }
                        break;
                    #endregion
                    #region Hope_GeRenQG
                    case "Hope_GeRenQG":
                        {
                            // Same fourteen-position layout as Hope_GeRenCS: ten integers, then
                            // four text values.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_GeRenQG(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13])));
                        }
                        break;
                    #endregion
                    #region Hope_TuiJianCZ
                    case "Hope_TuiJianCZ":
                        {
                            // Same twelve-position layout as Hope_TuiJianCS: integers at 0 to 9,
                            // text at 10 and 11.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_TuiJianCZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11])));
                        }
                        break;
                    #endregion
                    #region Hope_JingPinXiaoQuCZ
                    case "Hope_JingPinXiaoQuCZ":
                        {
                            // Same eleven-position layout as Hope_JingPinXiaoQuESF: integers at 0
                            // to 7, text at 8 to 10.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_JingPinXiaoQuCZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToString(TagID[8]), Convert.ToString(TagID[9]), Convert.ToString(TagID[10])));
                        }
                        break;
                    #endregion
                    #region Hope_GeRenCZ
                    case "Hope_GeRenCZ":
                        {
                            // Fifteen positions: integers at 0 to 10, text at 11 to 14. This is
                            // one integer more than the Hope_GeRenCS layout, so a tag written for
                            // that layout lands its first text value in an integer slot here.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_GeRenCZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToInt32(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13]), Convert.ToString(TagID[14])));
                        }
                        break;
                    #endregion
                    #region Hope_GeRenQZ
                    case "Hope_GeRenQZ":
                        {
                            // Same fifteen-position layout as Hope_GeRenCZ.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_GeRenQZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToInt32(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13]), Convert.ToString(TagID[14])));
                        }
                        break;
                    #endregion
                    #region Hope_DuanQiCZ
                    case "Hope_DuanQiCZ":
                        {
                            // Same fifteen-position layout: integers at 0 to 10, text at 11 to 14.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_DuanQiCZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToInt32(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13]), Convert.ToString(TagID[14])));
                        }
                        break;
                    #endregion
                    #region Hope_DuanQiQZ
                    case "Hope_DuanQiQZ":
                        {
                            // Same fifteen-position layout as Hope_DuanQiCZ.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_DuanQiQZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToInt32(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13]), Convert.ToString(TagID[14])));
                        }
                        break;
                    #endregion
                    #region Hope_ZuiXinCS
                    case "Hope_ZuiXinCS":
                        {
                            // Fourteen positions: integers at 0 to 9, text at 10 to 13.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ZuiXinCS(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13])));
                        }
                        break;
                    #endregion
                    #region Hope_ZuiXinQG
                    case "Hope_ZuiXinQG":
                        {
                            // Same fourteen-position layout as Hope_ZuiXinCS.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ZuiXinQG(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13])));
                        }
                        break;
                    #endregion
                    #region Hope_ESFReDianDQ
                    case "Hope_ESFReDianDQ":
                        {
                            // Thirteen positions: integers at 0 to 7, text at 8 to 12.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ESFReDianDQ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToString(TagID[8]), Convert.ToString(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12])));
                        }
                        break;
                    #endregion
                    #region Hope_CZFReDianDQ
                    case "Hope_CZFReDianDQ":
                        {
                            // Same thirteen-position layout as Hope_ESFReDianDQ.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_CZFReDianDQ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToString(TagID[8]), Convert.ToString(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12])));
                        }
                        break;
                    #endregion
                    #region Hope_ErShouFangCX
                    case "Hope_ErShouFangCX":
                        {
                            // Ten positions: integers at 0 to 6, text at 7 to 9.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ErShouFangCX(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToString(TagID[7]), Convert.ToString(TagID[8]), Convert.ToString(TagID[9])));
                        }
                        break;
                    #endregion
                    #region Hope_ChuZuFangCX
                    case "Hope_ChuZuFangCX":
                        {
                            // Same ten-position layout as Hope_ErShouFangCX.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ChuZuFangCX(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToString(TagID[7]), Convert.ToString(TagID[8]), Convert.ToString(TagID[9])));
                        }
                        break;
                    #endregion
                    #region Hope_XinFangCX
                    case "Hope_XinFangCX":
                        {
                            // Same ten-position layout: seven integers, then three text values.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_XinFangCX(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToString(TagID[7]), Convert.ToString(TagID[8]), Convert.ToString(TagID[9])));
                        }
                        break;
                    #endregion
                    #region Hope_ZhongJieCZ
                    case "Hope_ZhongJieCZ":
                        {
                            // Sixteen positions, the longest argument list in this switch:
                            // integers at 0 to 11, text at 12 to 15.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ZhongJieCZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToInt32(TagID[10]), Convert.ToInt32(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13]), Convert.ToString(TagID[14]), Convert.ToString(TagID[15])));
                        }
                        break;
                    #endregion
                    #region Hope_ZhongJieQZ
                    case "Hope_ZhongJieQZ":
                        {
                            // Same sixteen-position layout as Hope_ZhongJieCZ.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ZhongJieQZ(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToInt32(TagID[10]), Convert.ToInt32(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13]), Convert.ToString(TagID[14]), Convert.ToString(TagID[15])));
                        }
                        break;
                    #endregion
                    #region Hope_ZhongJieCS
                    case "Hope_ZhongJieCS":
                        {
                            // Fourteen positions: integers at 0 to 9, text at 10 to 13.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ZhongJieCS(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13])));
                        }
                        break;
                    #endregion
                    #region Hope_ZhongJieQG
                    case "Hope_ZhongJieQG":
                        {
                            // Same fourteen-position layout as Hope_ZhongJieCS.
                            mTemp = mTemp.Replace(OldTag.Trim(), Hope_ZhongJieQG(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]), Convert.ToInt32(TagID[4]), Convert.ToInt32(TagID[5]), Convert.ToInt32(TagID[6]), Convert.ToInt32(TagID[7]), Convert.ToInt32(TagID[8]), Convert.ToInt32(TagID[9]), Convert.ToString(TagID[10]), Convert.ToString(TagID[11]), Convert.ToString(TagID[12]), Convert.ToString(TagID[13])));
                        }
                        break;
                    #endregion
                    #region jishijiting
                    case "jishijiting":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(), jishijiting());
                        }
                        break;
                    #endregion
                    #region 推荐楼盘
                    case "TuiJianLouPan":
                        {
                            // Four integers, positions 0 to 3.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                    TuiJianLouPan(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]))
                                                );
                        }
                        break;
                    #endregion ;
                    #region 最新开盘
                    case "ZuiXinKaiPan":
                        {
                            // Two integers, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                    ZuiXinKaiPan(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]))
                                                );
                        }
                        break;
                    #endregion ;
                    #region 楼盘排行最新热评
                    case "RePingLouPan":
                        {
                            // Two integers, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                    RePingLouPan(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]))
                                                );
                        }
                        break;
                    #endregion ;
                    #region 最新楼盘
                    case "newloupan":
                        {
                            // Four integers, positions 0 to 3.
                            mTemp = mTemp.Replace(OldTag.Trim(),

                                                   newloupan(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]))
                                                );
                        }
                        break;
                    #endregion
                    #region 城市资讯
                    case "CityZx":
                        {
                            // The values passed are the constants 0 and 1, not tag arguments, so
                            // text after the '*' has no effect on the output. Convert.ToInt32 on
                            // an int returns the same int.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   CityZx(Convert.ToInt32(0), Convert.ToInt32(1))
                                                );
                        }
                        break;
                    #endregion
                    #region 地区房产
                    case "GeDiFangChan":
                        {
                            // Two integers, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   GeDiFangChan(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]))
                                            );
                        }
                        break;
                    #endregion
                    #region 购房知道
                    case "GouFangZhiDao":
                        {
                            // Passes the constant 0 whatever the tag's argument text says.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   GouFangZhiDao(Convert.ToInt32(0))
                                           );
                        }
                        break;
                    #endregion
                    #region 楼盘动态
                    case "LouPanDongTai":
                        {
                            // Passes the constant 0; the tag's arguments are ignored.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   LouPanDongTai(Convert.ToInt32(0))
                                          );
                        }
                        break;
                    #endregion
                    #region Hope_XinFangJGCx
                    case "Hope_XinFangJGCx":
                        {
                            // One integer from position 0.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   Hope_XinFangJGCx(Convert.ToInt32(TagID[0]))
                                              );
                        }
                        break;

                    #endregion
                    #region Hope_XinFangLXCx
                    case "Hope_XinFangLXCx":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   Hope_XinFangLXCx()
                                              );
                        }
                        break;
                    #endregion
                    #region 新房户型
                    case "Hope_XinFangHXCx":
                        {
                            // One integer from position 0.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   Hope_XinFangHXCx(Convert.ToInt32(TagID[0]))
                                              );
                        }
                        break;
                    #endregion
                    #region 最新最火的楼盘
                    case "ZuiXinHotLouPan":
                        {
                            // One integer from position 0.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                             ZuiXinHotLouPan(Convert.ToInt32(TagID[0]))
                            );
                        }
                        break;

                    #endregion
                    #region 楼盘人气排行
                    case "RenQiPaiHang":
                        {
                            // Two integers, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   RenQiPaiHang(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]))
                                                );
                        }
                        break;
                    #endregion
                    #region HouXinZhanShi
                    case "HouXinZhanShi":
                        {
                            // One integer from position 0.
                            mTemp = mTemp.Replace(OldTag.Trim(), HouXinZhanShi(Convert.ToInt32(TagID[0])));
                        }
                        break;
                    #endregion
                    #region 详细楼盘介绍
                    case "XiangXiLouPan":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(), XiangXiLouPan());
                        }
                        break;
                    #endregion
                    #region 楼盘比较
                    case "TongJaLouPanBiJiao":
                        {
                            // Four integers, positions 0 to 3.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   TongJaLouPanBiJiao(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]), Convert.ToInt32(TagID[2]), Convert.ToInt32(TagID[3]))
                                               );
                        }
                        break;
                    #endregion
                    #region 详细楼盘缩略图
                    case "XianXiLouPanPic":
                        {
                            // Two integers, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   XianXiLouPanPic(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]))
                                                 );
                        }
                        break;
                    #endregion
                    #region XiangXiLouPanPicZhanShi
                    case "XiangXiLouPanPicZhanShi":
                        {
                            // Two integers, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   XiangXiLouPanPicZhanShi(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]))
                                              );
                        }
                        break;
                    #endregion
                    #region XiangXiLouPanBaoMing
                    case "XiangXiLouPanBaoMing":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   XiangXiLouPanBaoMing()
                                            );
                        }
                        break;
                    #endregion
                    #region XiangXiLoupanPingJia
                    case "XiangXiLoupanPingJia":
                        {
                            // Two integers, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   XiangXiLoupanPingJia(Convert.ToInt32(TagID[0]), Convert.ToInt32(TagID[1]))
                                         );
                        }
                        break;
                    #endregion
                    #region LouPanXiangXiInfo
                    case "LouPanXiangXiInfo":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                                   LouPanXiangXiInfo()
                                         );
                        }
                        break;
                    #endregion
                    #region SearchResult
                    case "cylaRex_ReturnQueryResult":
                        {
                            // Four values parsed with int.Parse, positions 0 to 3. A null element
                            // throws here rather than becoming 0 as it would under
                            // Convert.ToInt32.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    cylaRex_ReturnQueryResult(int.Parse(TagID[0]),
                                                                  int.Parse(TagID[1]), int.Parse(TagID[2]), int.Parse(TagID[3]))
                                );
                        }
                        break;
                    #endregion
                    #region 详细楼盘Title
                    case "XianXiLouPanTitle":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(), XianXiLouPanTitle());
                        }
                        break;
                    #endregion
                    #region 楼盘个数
                    case "XiaXunLouPansuch":
                        {
                            // Four values parsed with int.Parse, positions 0 to 3.
                            mTemp = mTemp.Replace(OldTag.Trim(), XiaXunLouPansuch(int.Parse(TagID[0]), int.Parse(TagID[1]), int.Parse(TagID[2]), int.Parse(TagID[3])));
                        }
                        break;
                    #endregion
                    #region  楼盘图片
                    case "XiaXunLouPanPic":
                        {
                            // One value parsed with int.Parse from position 0.
                            mTemp = mTemp.Replace(OldTag.Trim(), XiaXunLouPanPic(int.Parse(TagID[0])));
                        }
                        break;
                    #endregion
                    #region ShopList
                    case "ShopList":
                        {
                            // Two values parsed with int.Parse, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(), ShopList(int.Parse(TagID[0]), int.Parse(TagID[1])));
                        }
                        break;
                    #endregion
                    #region AgencyHouseSource
                    case "AgencyHouseSource":
                        {
                            // Two values parsed with int.Parse, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(), AgencyHouseSource(int.Parse(TagID[0]), int.Parse(TagID[1])));
                        }
                        break;
                    #endregion
                    #region AgentPeopleHouseSource
                    case "AgentPeopleHouseSource":
                        {
                            // Two values parsed with int.Parse, positions 0 and 1.
                            mTemp = mTemp.Replace(OldTag.Trim(), AgentPeopleHouseSource(int.Parse(TagID[0]), int.Parse(TagID[1])));
                        }
                        break;
                    #endregion
                    #region ShowDengLu
                    case "ShowDengLu":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(), ShowDengLu());
                        }
                        break;
                    #endregion
                    #region 标题
                    case "BiaoTi":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(), BiaoTi());
                        }
                        break;
                    #endregion
                    #region 界面结束
                    case "jieshu":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(), jieshu());
                        }
                        break;
                    #endregion
                    #region 二手房快速搜索
                    case "SeachArea":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(), SeachArea());
                        }
                        break;
                    #endregion
                    #region 二手房登录控件
                    case "DiChanShowDengLu":
                        {
                            // No arguments.
                            mTemp = mTemp.Replace(OldTag.Trim(), DiChanShowDengLu());
                        }
                        break;
                    #endregion
                    #region 购房底部电话标签
                    case "House_Bottom_Teltag":
                        {
                            // The only tag whose single argument is taken as text. Position 0
                            // reaches the renderer unchanged, and TagID needs at least one
                            // element.
                            mTemp = mTemp.Replace(OldTag.Trim(),
                                    House_Bottom_Teltag(Convert.ToString(TagID[0])));
                        }
                        break;
                        #endregion
                }
                #endregion
            }
        }
        // The builder becomes a string only once, after every match has been handled, so the
        // result holds every substitution made in the loop.
        return mTemp.ToString();
    }
    #endregion
  
}
