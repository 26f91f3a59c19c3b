/*
 * Creates or edits one sublink set of up to five title/URL pairs under a chosen plan and unit. The
 * constructor binds plans and units from local tables, and in edit mode it fills the fields from
 * the passed Sublink. The OK handler runs a fixed chain of validators and builds the link list on
 * the UI thread. It then starts a background thread that calls AddTiveIdea or ModTiveIdea on the
 * spider, stores the result in the Sublink table and updates the static
 * AdditionalCreativeUC.listsublink through Invoke. isClose is the state shared between the UI
 * thread and that save thread. SynchorSubLink replaces the user's stored sublinks with the list
 * fetched from the remote side.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using log4net;
using MetroFramework.Forms;
using BdCore.Core;
using BdCore.Model;
using BaiduHelperV2.Spider;
using BaiduHelperV2.Properties;
using System.Text.RegularExpressions;

namespace BaiduHelperV2.SpreadCenter
{
    /// <summary>
    /// 新增或修改蹊跷子链
    /// </summary>
    public partial class AddOrModAppendIdea : MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddOrModAppendIdea));

        /// <summary>
        /// Obtained from BaiduSpider.GetInstance. Every remote add, modify and list call in this
        /// form goes through it.
        /// </summary>
        BaiduSpider bs = BaiduSpider.GetInstance();
        /// <summary>
        /// Null means add mode and non-null means edit mode. This choice selects the branch in the
        /// constructor, BindUnits and btnOK_Click. In edit mode this object is changed in place on
        /// success and is removed from listsublink in the "3" error case.
        /// </summary>
        private Sublink editedSublink = null;
        /// <summary>
        /// A new instance created with the form. SynchorSubLink writes its count label here, while
        /// the sublink list itself is the static AdditionalCreativeUC.listsublink.
        /// </summary>
        AdditionalCreativeUC acuc = new AdditionalCreativeUC();
        /// <summary>
        /// Holds the most recent save thread. Each OK click that passes validation replaces it with
        /// a new thread.
        /// </summary>
        System.Threading.Thread saveThread;
        /// <summary>
        /// Written by FormClosing on the UI thread and read by the save thread. The save thread
        /// uses it to decide whether to reset the button or to call Close.
        /// </summary>
        bool isClose = false;//标记窗体是否关闭
        /// <summary>
        /// 构造函数
        /// </summary>
        public AddOrModAppendIdea(Sublink sublink)
        {
            InitializeComponent();
            editedSublink = sublink;
            // The click handler is attached here, but nothing can be clicked until the constructor
            // returns and the form is shown.
            btnOK.Click += new EventHandler(btnOK_Click);
            // Plans are bound before the change handler is attached. That first bind loads units
            // itself through BindUnits instead of through the event.
            BindPlans();
            cbplan.SelectedValueChanged += new EventHandler(cbplan_SelectedValueChanged);
            if (editedSublink != null)
            {
                //修改
                this.Text = "编辑蹊跷子链";
                btnOK.Text = "保存";
                // cbplan_SelectedValueChanged is already attached at this point, so this
                // assignment rebinds cbunit to the edited plan's units before the next line
                // selects the unit. cbunit's list is filtered by cbplan.SelectedValue, so the two
                // assignments must stay in this order.
                cbplan.SelectedValue = editedSublink.Planid;
                cbunit.SelectedValue = editedSublink.Unitid;
                chainsName1.Text = editedSublink.Title1;
                chainsURL1.Text = editedSublink.Url1;
                chainsName2.Text = editedSublink.Title2;
                chainsURL2.Text = editedSublink.Url2;
                chainsName3.Text = editedSublink.Title3;
                chainsURL3.Text = editedSublink.Url3;
                chainsName4.Text = editedSublink.Title4;
                chainsURL4.Text = editedSublink.Url4;
                chainsName5.Text = editedSublink.Title5;
                chainsURL5.Text = editedSublink.Url5;
                // Plan and unit are locked in edit mode because the update is sent for the
                // existing creative id, editedSublink.Creativeid.
                cbplan.Enabled = false;
                cbunit.Enabled = false;
            }
            // Attached last. The flag is then explicitly cleared so a new form always starts in
            // the not-closing state.
            this.FormClosing += new FormClosingEventHandler(AddOrModAppendIdea_FormClosing);
            isClose = false;
        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AddOrModAppendIdea_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing in this form sets the flag back to false or cancels the close. Once closing
            // starts, the save thread stops touching the button and calls Close instead.
            isClose = true;
        }

        /// <summary>
        /// cbplan选中改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbplan_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // BindUnits catches and logs its own exceptions, so this catch only sees failures
                // outside that method.
                BindUnits();
            }
            catch (Exception ex)
            {
                Logger.Error("cbplan_SelectedValueChanged", ex);
            }
        }
        /// <summary>
        /// 为计划Cbox绑定数据源
        /// </summary>
        private void BindPlans()
        {
            try
            {
                using (TableAdapter<PlanInfo> ta = TableAdapter<PlanInfo>.Open())
                {
                    // With ValueMember set, cbplan.SelectedValue yields the item's planid.
                    // BindUnits and the OK handler both read that value.
                    cbplan.ValueMember = "planid";
                    // Only plans whose userid matches the logged-in user are listed. ToList runs
                    // the query inside the using block, before the adapter is disposed.
                    cbplan.DataSource = ta.Select().Where(Where.Equal("userid", Common.UserInfo.userid)).ToList();
                }
                // If the user has no plans, SelectedValue stays null. The add branch of BindUnits
                // then returns early, and cbunit stays empty.
                BindUnits();
            }
            catch (Exception ex)
            {
                Logger.Error("BindPlans", ex);
            }
        }
        /// <summary>
        /// 为单元绑定数据源
        /// </summary>
        private void BindUnits()
        {
            try
            {
                // Edit mode lists every unit of the selected plan. Add mode runs a separate query
                // that leaves out units that already have a Sublink row for this user, so those
                // units are not offered again.
                if (editedSublink != null)
                {
                    using (TableAdapter<UnitInfo> ta = TableAdapter<UnitInfo>.Open())
                    {
                        cbunit.ValueMember = "unitid";
                        cbunit.DataSource = ta.Select().Where(Where.And(Where.Equal("userid", Common.UserInfo.userid), Where.Equal("planid", cbplan.SelectedValue))).ToList();
                        // ToList never returns null, so this always enables the button, even for
                        // an empty unit list. An empty list is still stopped later by the null
                        // SelectedValue check in btnOK_Click.
                        btnOK.Enabled = cbunit.DataSource != null;
                    }
                }
                else
                {
                    // Convert.ToString returns an empty string for a null object. With no plan
                    // selected, planid is "" and the regex test below fails.
                    string userid = Convert.ToString(Common.UserInfo.userid) ?? "";
                    string planid = Convert.ToString(cbplan.SelectedValue) ?? "";
                    // Both ids must be whole integers, optionally negative, before they are placed
                    // into the SQL text. For example, "12345" and "-7" pass, while "12a" and ""
                    // fail. On failure the method returns and leaves cbunit's previous data source
                    // and the button state unchanged.
                    if (!Regex.IsMatch(userid, @"^-?\d+$") || !Regex.IsMatch(planid, @"^-?\d+$"))
                    {
                        return;
                    }
                    DirectSql sql = new DirectSql();
                    StringBuilder sb = new StringBuilder();
                    // userid fills both {0} and {2}. The subquery gathers every unitid the user
                    // already has in Sublink, and the outer query drops those units from the
                    // plan's list.
                    sb.AppendFormat("select * from unitinfo where userid = {0} and planid ={1} and unitid not in (select unitid from Sublink  where userid = {2})", userid, planid, userid);
                    DataTable units = sql.ExecuteDataTable(sb.ToString(), null);
                    cbunit.ValueMember = "unitid";
                    cbunit.DataSource = units;
                    btnOK.Enabled = cbunit.DataSource != null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("BindUnits", ex);
            }
        }
        /// <summary>
        /// OKbutton点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //清空label
                mlbLink1.Text = "子链一:";
                mlbLink2.Text = "子链二:";
                mlbLink3.Text = "子链三:";
                mlbLink4.Text = "子链四:";
                mlbLink5.Text = "子链五:";
                // Missing plan or unit selections return silently, with no message.
                if (cbplan.SelectedValue == null)
                {
                    return;
                }
                if (cbunit.SelectedValue == null)
                {
                    return;
                }
                //先获取相关选中ID
                if (cbunit.SelectedValue == null)
                {
                    //Err没有获取到推广单元
                    MessageBox.Show(Resources.selectunit, Resources.Tips);
                    return;
                }
                //验证字节长度
                // Byte counts come from the system ANSI code page, not from character counts. On a
                // GBK system each Chinese character counts 2 bytes and each ASCII character counts
                // 1, so 8 Chinese characters make 16. The text is untrimmed here, so spaces count.
                int titleBytes = Encoding.Default.GetBytes(chainsName1.Text).Length;
                titleBytes += Encoding.Default.GetBytes(chainsName2.Text).Length;
                titleBytes += Encoding.Default.GetBytes(chainsName3.Text).Length;
                titleBytes += Encoding.Default.GetBytes(chainsName4.Text).Length;
                titleBytes += Encoding.Default.GetBytes(chainsName5.Text).Length;
                // Snapshot of the fields taken on the UI thread for the save thread. Titles are
                // trimmed and each double quote is prefixed with a backslash, so 'A"B' becomes
                // 'A\"B'. URLs are lower-cased and trimmed.
                var input = new {
                    planid = cbplan.SelectedValue.ToString(),
                    unitid = cbunit.SelectedValue.ToString(),
                    title1 = chainsName1.Text.Trim().Replace("\"", "\\\""),
                    url1 = chainsURL1.Text.ToLower().Trim(),
                    title2 = chainsName2.Text.Trim().Replace("\"", "\\\""),
                    url2 = chainsURL2.Text.ToLower().Trim(),
                    title3 = chainsName3.Text.Trim().Replace("\"", "\\\""),
                    url3 = chainsURL3.Text.ToLower().Trim(),
                    title4 = chainsName4.Text.Trim().Replace("\"", "\\\""),
                    url4 = chainsURL4.Text.ToLower().Trim(),
                    title5 = chainsName5.Text.Trim().Replace("\"", "\\\""),
                    url5 = chainsURL5.Text.ToLower().Trim(),
                    planname = cbplan.Text.Trim(),
                    unitname = cbunit.Text.Trim()
                };
                // The limit is on the combined bytes of all five names. For example, five names of
                // 12 bytes each total 60, which is rejected with 60 shown in the message. One
                // 20-byte name with a total under 56 passes here and is caught later by
                // CheckTitleLengths. The designer's MaxLength of 16 counts characters, not bytes.
                if (titleBytes>56)
                {
                    MessageBox.Show(String.Format(Resources.NameTotalLength,titleBytes), Resources.Tips);
                    return;
                }


                if (!CheckPairsFilled())
                {
                    return;
                }
                if (!CheckUrlFormats())
                {
                    return;
                }
                if (!CheckUrlsOnSite())
                {
                    return;
                }
                if (!TitlesDistinct())
                {
                     return;
                }
                if (!CheckTitleLengths())
                {
                    return;
                }
                if (editedSublink == null)
                {

                    // A new row starts with zeroed statistics and Pausestat, and Stat is set to 5.
                    // Creativeid is filled in only after the server replies.
                    Sublink sbk = new Sublink
                    {
                        Title1 = input.title1,
                        Title2 = input.title2,
                        Title3 = input.title3,
                        Title4 = input.title4,
                        Title5 = input.title5,
                        Url1 = input.url1,
                        Url2 = input.url2,
                        Url3 = input.url3,
                        Url4 = input.url4,
                        Url5 = input.url5,
                        Avgprice = 0,
                        Clks = 0,
                        Showpay = 0,
                        Shows = 0,
                        Paysum = 0,
                        Clkrate = 0,
                        Pausestat = 0,
                        Planname = input.planname,
                        Unitname = input.unitname,
                        Stat = 5,
                        Userid = Common.UserInfo.userid,
                    };
                    
                    // The ids are stored as the text of the combo SelectedValue, for example
                    // "12345".
                    sbk.Planid = input.planid;
                    sbk.Unitid = input.unitid;
                    // This requires at least three pairs whose trimmed name and URL are both
                    // non-empty. CompleteLinks shows its own message and returns null when there
                    // are fewer.
                    var list = CompleteLinks();
                    if (list == null)
                    {
                        return;
                    }

                    //当第三方窗体点保存时,结束后关闭窗体
                    saveThread = new System.Threading.Thread(delegate()
                    {
                        
                        try
                        {
                            // The Sublink adapter stays open for the whole remote call and is
                            // disposed when the thread finishes.
                            using (TableAdapter<Sublink> ta = TableAdapter<Sublink>.Open())
                            {
                                if (!isClose)
                                {
                                    // Disabling the button stops the user from starting a second
                                    // save thread while this request is in flight. The step is
                                    // skipped when the form is already closing.
                                    this.BeginInvoke(new InvokeHandler(delegate()
                                    {
                                        btnOK.Enabled = false;
                                        btnOK.Text = "保存中";
                                    }));
                                }
                                // Builds comma-joined JSON objects without surrounding brackets,
                                // in CompleteLinks order. The title is percent-encoded after the
                                // earlier quote escaping, so 'A"B' becomes 'A\"B' and then
                                // 'A%5C%22B'. index is written unquoted, so two rows give
                                // ...,"index":0},{...,"index":2}.
                                string linksJson = "";
                                list.ForEach(x =>
                                {
                                    if (linksJson != "")
                                    {
                                        linksJson += ",";
                                    }
                                    linksJson += "{\"title\":\"" + Uri.EscapeDataString(x.title) + "\",\"url\":\"" + x.url.ToLower().Trim() + "\",\"index\":" + x.index + "}";
                                });
                                // Returns null when no usable reply arrives. That case is handled
                                // in the else branch at the end.
                                DelSuccessModel dsm = bs.AddTiveIdea(sbk.Planid, sbk.Unitid, linksJson);
                                if (dsm != null)
                                {
                                    if (dsm.status == "200" && dsm.data != null)
                                    {
                                        // The creative id is taken from the reply text after its
                                        // first colon, with closing braces removed. For example,
                                        // {"id": 12345} gives " 12345}", then "12345". A reply
                                        // with no colon throws here, and the outer catch logs it.
                                        string replyData = dsm.data.ToString();
                                        string idPart = replyData.Split(':')[1].Trim();
                                        string creativeId = idPart.Replace("}", "").Trim();
                                        // The backslash escaping is undone, so the local row and
                                        // the list keep each title as typed, only trimmed.
                                        sbk.Title1 = input.title1.Replace("\\\"", "\"");
                                        sbk.Title2 = input.title2.Replace("\\\"", "\"");
                                        sbk.Title3 = input.title3.Replace("\\\"", "\"");
                                        sbk.Title4 = input.title4.Replace("\\\"", "\"");
                                        sbk.Title5 = input.title5.Replace("\\\"", "\"");
                                        sbk.Creativeid = creativeId;
                                        ta.CreateUpdate(sbk);
                                        // Invoke waits until the row is added to the shared list
                                        // and the form is closed. No return follows, so the reset
                                        // block below still runs afterwards.
                                        this.Invoke(new InvokeHandler(delegate()
                                        {
                                            AdditionalCreativeUC.listsublink.Add(sbk);
                                            this.Close();
                                        }));
                                    }

                                    else if (!String.IsNullOrEmpty(Convert.ToString(dsm.errorCode)) && dsm.status == "400")
                                    {
                                        // The error text is split on the "detail": { marker and on
                                        // ']', with empty pieces dropped. str[0] is the text
                                        // before the detail block, and str[1] is the detail
                                        // content up to the next ']'.
                                        string[] str = dsm.errorCode.ToString().Split(new string[] { "\"detail\": {", "]" }, StringSplitOptions.RemoveEmptyEntries);
                                        if (str.Length > 1)
                                        {
                                            this.Invoke(new InvokeHandler(delegate()
                                              {
                                                  // Line breaks, quotes and braces are stripped, and
                                                  // the rest is split on commas into key:message pairs
                                                  // that ShowLinkErrors maps onto the five labels.
                                                  ShowLinkErrors(str[1].Replace("\r\n", "").Replace("\"", "").Replace("{", "").Replace("}", "").Split(','));
                                                  // The text before the detail block is cleaned the
                                                  // same way. If its second comma-separated field
                                                  // contains "null", the haveAdditionIdea message is
                                                  // also shown.
                                                  if (str[0].Replace("\r\n", "").Replace("\"", "").Replace("{", "").Replace("}", "").Split(',')[1].Contains("null"))
                                                  {
                                                      MessageBox.Show(Resources.haveAdditionIdea, Resources.Tips);
                                                  }
                                                  btnOK.Enabled = true;
                                                  btnOK.Text = "确定";
                                              }));
                                            // Returning here skips the shared button reset below,
                                            // because the Invoke above has already restored the
                                            // button to 确定.
                                            return;
                                        }
                                        else
                                        {
                                            // When the 400 reply has no detail block, the form
                                            // reports a data error. SynchorSubLink then reloads
                                            // every sublink from the remote list and the form
                                            // closes. Because this runs inside Invoke,
                                            // SynchorSubLink's own Invoke calls execute directly
                                            // on the UI thread.
                                            this.Invoke(new InvokeHandler(delegate()
                                            {
                                                MessageBox.Show(string.Format(Resources.DataErrors, "附加创意"), Resources.Tips);
                                                SynchorSubLink();
                                                Close();
                                            }));
                                        }
                                    }

                                    else if (dsm.status == "500")
                                    {
                                        MessageBox.Show(Resources.unusual, Resources.Tips);
                                    }
                                    // Runs for every non-null reply except the parsed 400 case,
                                    // including after a successful save or a 500. If the form has
                                    // begun closing, Close is called again. Otherwise the button
                                    // returns to 保存.
                                    this.BeginInvoke(new InvokeHandler(delegate()
                                    {
                                        if (isClose)
                                        {
                                            Close();
                                        }
                                        else
                                        {
                                            btnOK.Enabled = true;
                                            btnOK.Text = "保存";
                                        }
                                    }));
                                }
                                else
                                {
                                    // A null reply only shows a message and re-enables the button.
                                    // No local row is written.
                                    MessageBox.Show(Resources.updateerrors, Resources.Tips);
                                    this.BeginInvoke(new InvokeHandler(delegate()
                                    {
                                        btnOK.Enabled = true;
                                        btnOK.Text = "保存";
                                    }));
                                }
                            }
                        }

                        catch (Exception ex)
                        {
                            // Exceptions are only logged, so the button may stay disabled with the
                            // text 保存中.
                            Logger.Error(ex);
                        }

                    });
                    saveThread.Start();
                }
                else
                {
                    // A stored Unitid of "0" is rejected before any list is built or any request
                    // is sent.
                    if (editedSublink.Unitid == "0")
                    {
                        //Err没有获取到推广单元
                        MessageBox.Show(Resources.selectunit, Resources.Tips);
                        return;
                    }
                    var list = CompleteLinks();
                    if (list == null)
                    {
                        return;
                    }
                   
                    // Uses the same thread layout as the add branch, but calls ModTiveIdea for the
                    // existing creative id.
                    saveThread = new System.Threading.Thread(delegate()
                    {
                        
                        try
                        {
                            using (TableAdapter<Sublink> ta = TableAdapter<Sublink>.Open())
                            {
                                if (!isClose)
                                {
                                    this.BeginInvoke(new InvokeHandler(delegate()
                                    {
                                        btnOK.Enabled = false;
                                        btnOK.Text = "保存中";
                                    }));
                                }
                                string linksJson = "";
                                list.ForEach(x =>
                                {
                                    if (linksJson != "")
                                    {
                                        linksJson += ",";
                                    }
                                    linksJson += "{\"title\":\"" + Uri.EscapeDataString(x.title) + "\",\"url\":\"" + x.url.ToLower().Trim() + "\",\"index\":" + x.index + "}";
                                });
                                // Plan and unit come from the input snapshot. Since both combos
                                // are disabled in edit mode, they match the stored values.
                                DelSuccessModel dsm = bs.ModTiveIdea(input.planid, input.unitid, linksJson, editedSublink.Creativeid);
                                if (dsm != null)
                                {
                                    if (dsm.errorCode!=null)
                                    {
                                        // The first comma-separated field of the error text is
                                        // split on ':', and the value after the first colon is the
                                        // code. For example, {"x": 3, ... gives {"x": 3, then "
                                        // 3", then "3".
                                        var firstField = dsm.errorCode.ToString().Split(',')[0];
                                        var errorCode = firstField.Split(':')[1].Trim();

                                        if (errorCode == "3")
                                        {
                                            //url不匹配 重新新增
                                            MessageBox.Show(Resources.notHaveAdditionIdea,Resources.Tips);
                                            // The local row with this creativeid is deleted. Then,
                                            // on the UI thread, removal is allowed on the shared
                                            // list, the edited object is removed and the form
                                            // closes. Execution still falls through to the status
                                            // checks below.
                                            ta.Delete(Where.Equal("creativeid",editedSublink.Creativeid));
                                            this.Invoke(new InvokeHandler(delegate()
                                            {
                                                AdditionalCreativeUC.listsublink.AllowRemove = true;
                                                AdditionalCreativeUC.listsublink.Remove(editedSublink);
                                                this.Close();
                                            }));

                                            
                                        }
                                    }

                                    if (dsm.status == "200" && dsm.data != null)
                                    {
                                        // The passed object is changed in place, so any holder of
                                        // that reference, such as the shared list, sees the new
                                        // values before CreateUpdate saves it.
                                        editedSublink.Planid = input.planid;
                                        editedSublink.Unitid = input.unitid;
                                        editedSublink.Title1 = input.title1.Replace("\\\"", "\"");
                                        editedSublink.Url1 = input.url1;
                                        editedSublink.Title2 = input.title2.Replace("\\\"", "\"");
                                        editedSublink.Url2 = input.url2;
                                        editedSublink.Title3 = input.title3.Replace("\\\"", "\"");
                                        editedSublink.Url3 = input.url3;
                                        editedSublink.Title4 = input.title4.Replace("\\\"", "\"");
                                        editedSublink.Url4 = input.url4;
                                        editedSublink.Title5 = input.title5.Replace("\\\"", "\"");
                                        editedSublink.Url5 = input.url5;
                                        editedSublink.Planname = input.planname;
                                        editedSublink.Unitname = input.unitname;
                                        ta.CreateUpdate(editedSublink);
                                        this.Invoke(new InvokeHandler(delegate()
                                        {
                                            this.Close();
                                        }));
                                        // Returning skips the button reset at the end, because the
                                        // form is already closed.
                                        return;
                                    }
                                    else if (!String.IsNullOrEmpty(Convert.ToString(dsm.errorCode)) && dsm.status == "400")
                                    {
                                        this.Invoke(new InvokeHandler(delegate()
                                        {
                                            // Unlike the add branch, the error text is parsed
                                            // inside Invoke. If the text contains the urlNoRight
                                            // resource string, that string is also shown.
                                            string[] str = dsm.errorCode.ToString().Split(new string[] { "\"detail\": {", "]" }, StringSplitOptions.RemoveEmptyEntries);
                                            if (str.Length > 1)
                                            {
                                                ShowLinkErrors(str[1].Replace("\r\n", "").Replace("\"", "").Replace("{", "").Replace("}", "").Split(','));
                                                if (dsm.errorCode.ToString().Contains(Resources.urlNoRight))
                                                {
                                                    MessageBox.Show(Resources.urlNoRight, Resources.Tips);
                                                }
                                            }
                                            btnOK.Enabled = true;
                                            btnOK.Text = "确定";
                                        }));
                                        // Returning skips the final reset, because the button has
                                        // just been set to 确定.
                                        return;
                                    }

                                    else if (dsm.status == "500")
                                    {
                                        MessageBox.Show(Resources.unusual, Resources.Tips);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(Resources.updateerrors, Resources.Tips);
                                }
                                // Reached after a 500, a null reply, any other status, or the "3"
                                // case. The button is reset only while the form is not closing.
                                if (!isClose)
                                {
                                    this.Invoke(new InvokeHandler(delegate()
                                    {
                                        btnOK.Enabled = true;
                                        btnOK.Text = "保存";
                                    }));
                                }
                            }
                        }

                        catch (Exception ex)
                        {
                            Logger.Error(ex);
                        }

                    });
                    saveThread.Start();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("btnOK_Click", ex);
            }
        }
        /// <summary>
        /// /返回负责人错误信息
        /// </summary>
        /// <param name="errors"></param>
        void ShowLinkErrors(string[] errors)
        {
            // Each error is read as "key:message". The last character of the key, 0 to 4, picks a
            // label, matching the index values CompleteLinks sends. For example, "c1:too long"
            // sets 子链二 to "子链二: too long". Only the text between the first and second colon is
            // shown.
            foreach (string error in errors)
            {
                if (error.Split(':')[0].Replace("\"", "").EndsWith("0"))
                {
                    mlbLink1.Text = "子链一: " + error.Split(':')[1];
                }
                if (error.Split(':')[0].Replace("\"", "").EndsWith("1"))
                {
                    mlbLink2.Text = "子链二: " + error.Split(':')[1];
                }
                if (error.Split(':')[0].Replace("\"", "").EndsWith("2"))
                {
                    mlbLink3.Text = "子链三: " + error.Split(':')[1];
                }
                if (error.Split(':')[0].Replace("\"", "").EndsWith("3"))
                {
                    mlbLink4.Text = "子链四: " + error.Split(':')[1];
                }
                if (error.Split(':')[0].Replace("\"", "").EndsWith("4"))
                {
                    mlbLink5.Text = "子链五: " + error.Split(':')[1];
                }
            }
        }
        /// <summary>
        /// 检查数量是否正常 当Name有值URL无值  Name无值 URL有值 返回false
        /// </summary>
        /// <returns></returns>
        bool CheckPairsFilled()
        {
            // Raw Text is compared, not trimmed text, so a name of only spaces counts as filled.
            // Such a row passes here, but CompleteLinks drops it because its trimmed name is
            // empty.
            bool flag = true;
            if (chainsName1.Text != "" && chainsURL1.Text == "")
            {
                flag = false;
            }
            if (chainsName1.Text == "" && chainsURL1.Text != "")
            {
                flag = false;
            }
            if (chainsName2.Text != "" && chainsURL2.Text == "")
            {
                flag = false;
            }
            if (chainsName2.Text == "" && chainsURL2.Text != "")
            {
                flag = false;
            }
            if (chainsName3.Text != "" && chainsURL3.Text == "")
            {
                flag = false;
            }
            if (chainsName3.Text == "" && chainsURL3.Text != "")
            {
                flag = false;
            }
            if (chainsName4.Text != "" && chainsURL4.Text == "")
            {
                flag = false;
            }
            if (chainsName4.Text == "" && chainsURL4.Text != "")
            {
                flag = false;
            }
            if (chainsName5.Text != "" && chainsURL5.Text == "")
            {
                flag = false;
            }
            if (chainsName5.Text == "" && chainsURL5.Text != "")
            {
                flag = false;
            }
            if (!flag)
            {
                // One shared message covers any mismatch, and it does not say which row failed.
                MessageBox.Show(Resources.examine, Resources.Tips);
            }
            return flag;
        }

        /// <summary>
        /// The same ANSI byte measure as the total check is applied to each untrimmed name. The
        /// else-if chain stops at the first name over 16 bytes. On a GBK system, 9 Chinese
        /// characters make 18 bytes and are rejected, while 16 ASCII letters pass.
        /// </summary>
        public bool CheckTitleLengths()
        {
            bool ok = true;
            if (Encoding.Default.GetBytes(chainsName1.Text).Length > 16)
            { ok = false; }
            else if (Encoding.Default.GetBytes(chainsName2.Text).Length > 16)
            { ok = false; }
            else if (Encoding.Default.GetBytes(chainsName3.Text).Length > 16)
            { ok = false; }
            else if (Encoding.Default.GetBytes(chainsName4.Text).Length > 16)
            { ok = false; }
            else if (Encoding.Default.GetBytes(chainsName5.Text).Length > 16)
            { ok = false; }

            if (!ok)
            {
                MessageBox.Show(Resources.titleCountToLong, Resources.Tips);
                return ok;
            }
            return ok;
        }
        /// <summary>
        /// One link row of the request. index is the form position, "0" to "4", and it is kept when
        /// earlier rows are empty: filling rows 1, 3 and 5 gives "0", "2" and "4".
        /// </summary>
        class LinkEntry
        {
            public string title { get; set; }
            public string url { get; set; }
            public string index { get; set; }
        }
        /// <summary>
        /// Titles are trimmed and quote-escaped, and URLs are trimmed but not lower-cased here.
        /// Lower-casing happens when the JSON is built. The result feeds only the save threads.
        /// </summary>
        List<LinkEntry> CompleteLinks()
        {
            var list = new List<LinkEntry>();
            if (!String.IsNullOrEmpty(chainsURL1.Text.Trim()) && !String.IsNullOrEmpty(chainsName1.Text.Trim()))
            {
                list.Add(new LinkEntry()
                {
                    title = chainsName1.Text.Trim().Replace("\"", "\\\""),
                    url = chainsURL1.Text.Trim(),
                    index = "0"
                });
            }
            if (!String.IsNullOrEmpty(chainsURL2.Text.Trim()) && !String.IsNullOrEmpty(chainsName2.Text.Trim()))
            {
                list.Add(new LinkEntry()
                {
                    title = chainsName2.Text.Trim().Replace("\"", "\\\""),
                    url = chainsURL2.Text.Trim(),
                    index = "1"
                });
            }
            if (!String.IsNullOrEmpty(chainsURL3.Text.Trim()) && !String.IsNullOrEmpty(chainsName3.Text.Trim()))
            {
                list.Add(new LinkEntry()
                {
                    title = chainsName3.Text.Trim().Replace("\"", "\\\""),
                    url = chainsURL3.Text.Trim(),
                    index = "2"
                });
            }
            if (!String.IsNullOrEmpty(chainsURL4.Text.Trim()) && !String.IsNullOrEmpty(chainsName4.Text.Trim()))
            {
                list.Add(new LinkEntry()
                {
                    title = chainsName4.Text.Trim().Replace("\"", "\\\""),
                    url = chainsURL4.Text.Trim(),
                    index = "3"
                });
            }
            if (!String.IsNullOrEmpty(chainsURL5.Text.Trim()) && !String.IsNullOrEmpty(chainsName5.Text.Trim()))
            {
                list.Add(new LinkEntry()
                {
                    title = chainsName5.Text.Trim().Replace("\"", "\\\""),
                    url = chainsURL5.Text.Trim(),
                    index = "4"
                });
            }
            if (list.Count < 3)
            {
                MessageBox.Show(Resources.toSmall, Resources.Tips);
                return null;
            }
            return list;
        }

        public string UrlSub(string url)//截取1级域名 如http://www.example.com/store2/webui 截取example.com
        {
            if (!string.IsNullOrEmpty(url))
            {
                url = url.Substring(0, url.IndexOf("/") == -1 ? url.Length : url.IndexOf("/"));
                var lastDot = url.LastIndexOf(".");
                if (lastDot == -1)
                {
                    return "";
                }
                var cut = 0;
                // cut walks forward over the dots that come before the last one, ending on the
                // second-to-last dot. If the host has only one dot, cut stays 0 and the whole host
                // is kept.
                for (int i = 0; i < url.Length; i++)
                {
                    if (cut != -1 && cut < lastDot)
                    {
                        var nextDot = url.IndexOf(".", cut + 1, StringComparison.Ordinal);
                        if (nextDot < lastDot)
                        {
                            cut = nextDot;
                        }
                    }
                }
                // When cut is 0 the host had only one dot, so the whole host is kept. Otherwise
                // the text after the dot at cut is returned. For "a.b.c.d", cut ends at 3 and the
                // result is "c.d".
                string newUrl = cut == 0 ? url.Substring(cut) : url.Substring(cut + 1);
                return newUrl;
            }
            return url;
        }        

        private bool IsUserInfoUrl(string url)
        {
            bool flag = true;
            if (!String.IsNullOrEmpty(Common.UserInfo.siteurl))
            {
                string sourceUrl = UrlSub(Common.UserInfo.siteurl.Replace("https://", "").Replace("http://", ""));
                url = UrlSub(url.ToLower());
                if (sourceUrl == url)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }
        public static bool IsUrl(string url)
        {
            bool flag = false;
            string pattern = @"([\w-]+\.)+[\w-]+(\/[\w- .\/?%&=]*)?";
            Regex reg = new Regex(pattern);
            flag = reg.IsMatch(url);
            if (flag)
            {
                if (url.ToLower().StartsWith("http"))
                {
                    flag = url.ToLower().StartsWith("http://");
                }
            }
            return flag;
        }
        private bool CheckUrlsOnSite()
        {
            if (!String.IsNullOrEmpty(chainsURL1.Text) && !(String.IsNullOrEmpty(Common.UserInfo.siteurl)) && !IsUserInfoUrl(chainsURL1.Text.ToLower().Trim().Replace("http://", "")))
            {
                MessageBox.Show(String.Format(Resources.urlChecking,"1"),Resources.Tips);
                return false;
            }
            if (!String.IsNullOrEmpty(chainsURL2.Text) && !(String.IsNullOrEmpty(Common.UserInfo.siteurl)) && !IsUserInfoUrl(chainsURL2.Text.ToLower().Trim().Replace("http://", "")))
            {
                MessageBox.Show(String.Format(Resources.urlChecking, "2"), Resources.Tips);
                return false;
            }
            if (!String.IsNullOrEmpty(chainsURL3.Text) && !(String.IsNullOrEmpty(Common.UserInfo.siteurl)) && !IsUserInfoUrl(chainsURL3.Text.ToLower().Trim().Replace("http://", "")))
            {
                MessageBox.Show(String.Format(Resources.urlChecking, "3"), Resources.Tips);
                return false;
            }
            if (!String.IsNullOrEmpty(chainsURL4.Text) && !(String.IsNullOrEmpty(Common.UserInfo.siteurl)) && !IsUserInfoUrl(chainsURL4.Text.ToLower().Trim().Replace("http://", "")))
            {
                MessageBox.Show(String.Format(Resources.urlChecking, "4"), Resources.Tips);
                return false;
            }
            if (!String.IsNullOrEmpty(chainsURL5.Text) && !(String.IsNullOrEmpty(Common.UserInfo.siteurl)) && !IsUserInfoUrl(chainsURL5.Text.ToLower().Trim().Replace("http://", "")))
            {
                MessageBox.Show(String.Format(Resources.urlChecking, "5"), Resources.Tips);
                return false;
            }
            return true;
        }
        private bool CheckUrlFormats()
        {
            // Empty fields are skipped here. Pairing of names and URLs was already enforced by
            // CheckPairsFilled.
            if (!String.IsNullOrEmpty(chainsURL1.Text) && !IsUrl(chainsURL1.Text))
            {
                // The first row whose non-empty URL fails IsUrl is reported by number, and later
                // rows are not checked.
                MessageBox.Show(String.Format(Resources.rightUrl, "1"),
                    Resources.Tips);
                return false;
            }
            if (!String.IsNullOrEmpty(chainsURL2.Text) && !IsUrl(chainsURL2.Text))
            {
                MessageBox.Show(String.Format(Resources.rightUrl, "2"),
                    Resources.Tips);
                return false;
            }
            if (!String.IsNullOrEmpty(chainsURL3.Text) && !IsUrl(chainsURL3.Text))
            {
                MessageBox.Show(String.Format(Resources.rightUrl, "3"),
                    Resources.Tips);
                return false;
            }
            if (!String.IsNullOrEmpty(chainsURL4.Text) && !IsUrl(chainsURL4.Text))
            {
                MessageBox.Show(String.Format(Resources.rightUrl, "4"),
                    Resources.Tips);
                return false;
            }
            if (!String.IsNullOrEmpty(chainsURL5.Text) && !IsUrl(chainsURL5.Text))
            {
                MessageBox.Show(String.Format(Resources.rightUrl, "5"),
                    Resources.Tips);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查新增子链不能为相同名字
        /// </summary>
        /// <returns></returns>
        bool TitlesDistinct()
        {
            // Trimmed names are compared with default string equality, which is case-sensitive.
            // "Shop" and " Shop " count as duplicates, while "Shop" and "shop" do not. Quote
            // escaping is not applied here.
            var titles = new List<string>();
            if (!String.IsNullOrEmpty(chainsName1.Text.Trim()))
            {
                titles.Add(chainsName1.Text.Trim());
            }
            if (!String.IsNullOrEmpty(chainsName2.Text.Trim()))
            {
                titles.Add(chainsName2.Text.Trim());
            }
            if (!String.IsNullOrEmpty(chainsName3.Text.Trim()))
            {
                titles.Add(chainsName3.Text.Trim());
            }
            if (!String.IsNullOrEmpty(chainsName4.Text.Trim()))
            {
                titles.Add(chainsName4.Text.Trim());
            }
            if (!String.IsNullOrEmpty(chainsName5.Text.Trim()))
            {
                titles.Add(chainsName5.Text.Trim());
            }

            var list = titles.Distinct().ToList();
            if ((titles.Count - list.Count) > 0)
            {
                MessageBox.Show(Resources.nameIdentical, Resources.Tips);
                return false;
            }
            return true;
        }
        public void SynchorSubLink()
        {
            try
            {
                // Rebuilds the user's local sublinks from the remote list. Rows are deleted,
                // mapped and inserted, and then the shared list is cleared and refilled on the UI
                // thread.
                using (TableAdapter<Sublink> ta = TableAdapter<Sublink>.Open())
                {
                   
                    //获取子链列表
                    var tivemodel = bs.GetTiveIdeaList();
                    var skList = new List<Sublink>();
                    // A failed request leaves the stored creatives as they are.
                    if (tivemodel == null || tivemodel.data == null) return;
                    // Every local row for this user is deleted before the remote items are mapped.
                    // If a value later fails to parse, the exception is logged and no rows are
                    // inserted.
                    ta.Delete(Where.Equal("Userid", Common.UserInfo.userid));
                    if (tivemodel != null)
                    {
                        if (tivemodel.data != null)
                        {
                            if (tivemodel.data.listdata != null)
                            {
                                // Each remote item fills up to five title/URL pairs by position
                                // from its content list. For example, an item with 3 entries
                                // leaves Title4, Title5, Url4 and Url5 as "", and entries beyond
                                // the fifth are ignored. The numbers are parsed with the current
                                // culture.
                                skList.AddRange(from t in tivemodel.data.listdata
                                                select new { t, linkCount = t.content.Count } into a
                                                select new Sublink()
                                                {
                                                    Planname = a.t.planname,
                                                    Planid = a.t.planid,
                                                    Pausestat = Convert.ToInt32(a.t.pausestat),
                                                    Avgprice = decimal.Parse(a.t.avgprice),
                                                    Clks = Convert.ToInt32(a.t.clks),
                                                    Stat = Convert.ToInt32(a.t.stat),
                                                    Showpay = decimal.Parse(a.t.showpay),
                                                    Clkrate = Convert.ToDecimal(a.t.clkrate),
                                                    Creativeid = a.t.creativeid,
                                                    Shows = Convert.ToInt32(a.t.shows),
                                                    Unitname = a.t.unitname,
                                                    Paysum = decimal.Parse(a.t.paysum),
                                                    Unitid = a.t.unitid,
                                                    Title1 = a.linkCount >= 1 ? a.t.content[0].title : "",
                                                    Title2 = a.linkCount >= 2 ? a.t.content[1].title : "",
                                                    Title3 = a.linkCount >= 3 ? a.t.content[2].title : "",
                                                    Title4 = a.linkCount >= 4 ? a.t.content[3].title : "",
                                                    Title5 = a.linkCount >= 5 ? a.t.content[4].title : "",
                                                    Url1 = a.linkCount >= 1 ? a.t.content[0].url : "",
                                                    Url2 = a.linkCount >= 2 ? a.t.content[1].url : "",
                                                    Url3 = a.linkCount >= 3 ? a.t.content[2].url : "",
                                                    Url4 = a.linkCount >= 4 ? a.t.content[3].url : "",
                                                    Url5 = a.linkCount >= 5 ? a.t.content[4].url : "",
                                                    Userid = Common.UserInfo.userid,
                                                });
                            }
                        }
                    }
                    // The shared list is cleared even when the remote list is empty, so it then
                    // matches the emptied table.
                    this.Invoke(new InvokeHandler(() =>
                    {
                        AdditionalCreativeUC.listsublink.Clear();
                    }));
                    if (skList != null)
                    {
                        if (skList.Count > 0)
                        {
                            ta.InsertBatch(skList);
                            this.Invoke(new InvokeHandler(() =>
                            {
                                // The list is refilled in ascending Stat order, and the count
                                // label on acuc is set from the list's new count.
                                skList.OrderBy(x => x.Stat).ToList().ForEach(x => AdditionalCreativeUC.listsublink.Add(x));
                                acuc.mlabCount.Text = String.Format(Resources.AdditideaCount, AdditionalCreativeUC.listsublink.Count);
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SynchorSubLink", ex);
            }
        }
    }
}
