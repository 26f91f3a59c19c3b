/*
 * Creates or edits a creative: it validates the chosen plan and unit, a title, two descriptions
 * and four links, sends them to the service through bs, and mirrors the result into the local
 * table and IdeaUc.listIdea. A null idea selects AddIdea, after which the unit's creatives are
 * reloaded from the service; otherwise UpdateIdea runs and that same IdeaInfo is rewritten and
 * saved. btnOK_Click validates on the UI thread, then a worker thread makes the service call and
 * comes back through Invoke for every control and list change. Lengths are counted in
 * Encoding.Default bytes, and each "{" is expanded to "{关键词}{" on save and folded back on load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BdCore.Core;
using BdCore.Model;
using BaiduHelperV2.Common;
using System.Text.RegularExpressions;
using log4net;

namespace BaiduHelperV2.SpreadCenter
{
    public partial class AddOrModIdea : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Handlers that have a try block log their exceptions here instead of letting them escape,
        /// so a failure in one event leaves the form open.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddOrModIdea));

        /// <summary>
        /// Service object used only from the save worker, for AddIdea, UpdateIdea and
        /// GetListIdeaInfo; taken from GetInstance rather than created per form.
        /// </summary>
        private Spider.BaiduSpider bs = Spider.BaiduSpider.GetInstance();

        /// <summary>
        /// Null when the form adds a creative. Set only by the IdeaInfo constructor, which switches
        /// Load into edit mode and btnOK_Click into the update path; a successful update overwrites
        /// this same object with the saved values.
        /// </summary>
        private IdeaInfo idea;

        /// <summary>
        /// savedCount is reset to 0 on each open and each attempt, and raised by one only after the
        /// service accepts the creative.
        /// </summary>
        public static int savedCount = 0;

        /// <summary>
        /// Holds the worker started by the latest accepted save; the OK button stays disabled while
        /// it runs.
        /// </summary>
        private System.Threading.Thread saveThread;
        /// <summary>
        /// Set by FormClosing on the UI thread and read by the worker before each Invoke, so it
        /// does not marshal work onto a form that is closing.
        /// </summary>
        bool isClose;
        /// <summary>
        /// Add mode with nothing prefilled. Only the button and FormClosing handlers are attached
        /// here, so typing is limited by the text boxes' MaxLength and the checks in IsOk, not by
        /// the byte-count key handlers the other constructors add.
        /// </summary>
        public AddOrModIdea()
        {
            // Reset here, and again in Load and btnOK_Click, so the count starts from zero for
            // this form.
            savedCount = 0;
            InitializeComponent();

            btnOK.Click += new EventHandler(btnOK_Click);
            // Both the access link and the display link start from the user's site URL, ready for
            // the same-domain checks in IsOk.
            txturl.Text = UserInfo.siteurl;
            txtshowurl.Text = UserInfo.siteurl;
            this.FormClosing += AddOrModIdea_FormClosing;
            isClose = false;
        }

        /// <summary>
        /// Edit mode: keeps the creative to modify, and Load later fills the controls from it.
        /// Besides the button and FormClosing, it attaches byte limiters for typing and leaving the
        /// three text fields, and makes Enter in description 1 submit.
        /// </summary>
        public AddOrModIdea(IdeaInfo _idea)
        {
            InitializeComponent();

            idea = _idea;
            btnOK.Click += new EventHandler(btnOK_Click);
            // Both this handler and the byte limiter added below run for each key pressed in
            // description 1.
            txtideadesc1.KeyPress += new KeyPressEventHandler(txtideadesc1_KeyPress);
            // Key limiter for the title. It reads the byte count back from lbTitleCount: "N / 50"
            // split on '/' gives "N ", and int.Parse accepts the trailing space. Backspace always
            // passes; any other key is swallowed once the count is 50 or more.
            txtideatitle.KeyPress += new KeyPressEventHandler((s, e) =>
            {
                try
                {
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                        return;
                    }
                    // At 49 bytes a key is still accepted, so a character that takes two bytes
                    // brings the count to 51, which the Leave handler below trims.
                    if (int.Parse(lbTitleCount.Text.Split('/')[0]) > 49)
                        e.Handled = true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            // On leaving the title, only the last character is removed when the count is over 50.
            // From 51 bytes ending in a two-byte character this gives 49; text far over the limit,
            // as after a paste, stays over and IsOk rejects it.
            txtideatitle.Leave += new EventHandler((s, e) =>
            {
                try
                {
                    if (int.Parse(lbTitleCount.Text.Split('/')[0]) > 50)
                    {
                        // Setting Text raises TextChanged, which recomputes the counter label from
                        // the shortened text.
                        txtideatitle.Text = txtideatitle.Text.Substring(0, txtideatitle.Text.Length - 1);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            // Same one-character trim on leave for description 1, against its 80-byte limit.
            txtideadesc1.Leave += new EventHandler((s, e) =>
            {
                try
                {
                    if (int.Parse(lbDesc1Count.Text.Split('/')[0]) > 80)
                    {
                        txtideadesc1.Text = txtideadesc1.Text.Substring(0, txtideadesc1.Text.Length - 1);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });

            // Same key limiter for description 1: other keys are swallowed from 80 bytes on,
            // Backspace always passes.
            txtideadesc1.KeyPress += new KeyPressEventHandler((s, e) =>
            {
                try
                {
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                        return;
                    }
                    if (int.Parse(lbDesc1Count.Text.Split('/')[0]) > 79)
                    {
                        e.Handled = true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            // Same one-character trim on leave for description 2, against 80 bytes.
            txtideadesc2.Leave += new EventHandler((s, e) =>
            {
                try
                {
                    if (int.Parse(lbDesc2Count.Text.Split('/')[0]) > 80)
                    {
                        txtideadesc2.Text = txtideadesc2.Text.Substring(0, txtideadesc2.Text.Length - 1);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            // Same key limiter for description 2, stopping input from 80 bytes on.
            txtideadesc2.KeyPress += new KeyPressEventHandler((s, e) =>
            {
                try
                {
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                        return;
                    }
                    if (int.Parse(lbDesc2Count.Text.Split('/')[0]) > 79)
                        e.Handled = true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            this.FormClosing += AddOrModIdea_FormClosing;
            isClose = false;
        }

        /// <summary>
        /// The worker checks isClose before each Invoke, because marshalling onto a form that has
        /// closed would throw.
        /// </summary>
        void AddOrModIdea_FormClosing(object sender, FormClosingEventArgs e)
        {
            isClose = true;
        }

        /// <summary>
        /// Keys.Enter is 13, the carriage return a KeyPress reports for Enter, so Enter in
        /// description 1 runs the same save as the button. e.Handled stays unset, so the line break
        /// still enters the text; btnOK_Click strips "\r\n" from the descriptions before sending.
        /// </summary>
        private void txtideadesc1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnOK_Click(sender, e);
            }
        }

        /// <summary>
        /// Add mode with the title and description 1 given in advance. It attaches the same key and
        /// leave limiters as the edit constructor, but not the Enter-to-save handler or
        /// FormClosing.
        /// </summary>
        public AddOrModIdea(string _title, string _desc1)
        {
            InitializeComponent();
            savedCount = 0;
            // Setting these texts raises TextChanged, so the counters show the prefilled byte
            // counts at once.
            txtideatitle.Text = _title;
            txtideadesc1.Text = _desc1;
            txturl.Text = UserInfo.siteurl;
            txtshowurl.Text = UserInfo.siteurl;
            btnOK.Click += new EventHandler(btnOK_Click);
            #region
            txtideatitle.KeyPress += new KeyPressEventHandler((s, e) =>
            {
                try
                {
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                        return;
                    }
                    if (int.Parse(lbTitleCount.Text.Split('/')[0]) > 49)
                        e.Handled = true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            txtideatitle.Leave += new EventHandler((s, e) =>
            {
                try
                {
                    if (int.Parse(lbTitleCount.Text.Split('/')[0]) > 50)
                    {
                        txtideatitle.Text = txtideatitle.Text.Substring(0, txtideatitle.Text.Length - 1);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            txtideadesc1.Leave += new EventHandler((s, e) =>
            {
                try
                {
                    if (int.Parse(lbDesc1Count.Text.Split('/')[0]) > 80)
                    {
                        txtideadesc1.Text = txtideadesc1.Text.Substring(0, txtideadesc1.Text.Length - 1);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });

            txtideadesc1.KeyPress += new KeyPressEventHandler((s, e) =>
            {
                try
                {
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                        return;
                    }
                    if (int.Parse(lbDesc1Count.Text.Split('/')[0]) > 79)
                    {
                        e.Handled = true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            txtideadesc2.Leave += new EventHandler((s, e) =>
            {
                try
                {
                    if (int.Parse(lbDesc2Count.Text.Split('/')[0]) > 80)
                    {
                        txtideadesc2.Text = txtideadesc2.Text.Substring(0, txtideadesc2.Text.Length - 1);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            txtideadesc2.KeyPress += new KeyPressEventHandler((s, e) =>
            {
                try
                {
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                        return;
                    }
                    if (int.Parse(lbDesc2Count.Text.Split('/')[0]) > 79)
                        e.Handled = true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            });
            #endregion
        }
        /// <summary>
        /// Save entry point, reached from the button or from Enter in description 1; sender is
        /// ignored. Validation and reading the controls happen here on the UI thread, while the
        /// service call and storage updates run on a new thread and return through Invoke for
        /// control and list changes.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared per attempt, so after this click it is one only if this save succeeds.
                savedCount = 0;

                // IsOk may copy one mobile link into the other, so the control values below are
                // read only after it.
                bool isOk = IsOk();
                if (isOk)
                {
                    // Each "{" gains the "{关键词}" prefix, so "买{}鞋" is sent as "买{关键词}{}鞋"; double
                    // quotes are then escaped as \". Unlike the descriptions, the title is neither
                    // trimmed nor stripped of line breaks.
                    String ideaTitle = txtideatitle.Text.Replace("{", "{关键词}{").Replace("\"","\\\"");
                    // IsOk has already rejected an empty plan or unit selection; the names are
                    // kept for the local record written on update.
                    String planId = cbplan.SelectedValue.ToString();
                    String unitId = cbunit.SelectedValue.ToString();
                    string unitName = cbunit.Text;
                    string planName = cbplan.Text;
                    var ideaDesc2 = "";
                    // Line breaks from the multiline box, including one typed with Enter, are
                    // removed before trimming, and quotes are escaped last; the update path undoes
                    // the escaping first.
                    var ideaDesc = txtideadesc1.Text.Replace("{", "{关键词}{").Replace("\r\n", "").Trim().Replace("\"", "\\\"");
                    // An empty description 2 is sent as an empty string.
                    if (!string.IsNullOrEmpty(txtideadesc2.Text))
                        ideaDesc2 = txtideadesc2.Text.Replace("{", "{关键词}{").Replace("\r\n", "").Trim().Replace("\"", "\\\"");
                    // Links are lowercased whole, path and query included, and these are the
                    // values both sent and stored.
                    var defUrl = txturl.Text.ToLower();
                    var showUrl = txtshowurl.Text.ToLower();
                    // Empty mobile links are sent as empty strings.
                    var mobileUrl = "";
                    if (!string.IsNullOrEmpty(txtmiurl.Text))
                        mobileUrl = txtmiurl.Text.ToLower();
                    var mobileShowUrl = "";
                    if (!string.IsNullOrEmpty(txtmshowurl.Text))
                        mobileShowUrl = txtmshowurl.Text.ToLower();
                    // The button is disabled before the worker starts; every worker path that
                    // leaves the form open sets it back, with "确定" in add mode and "修改" in edit
                    // mode.
                    btnOK.Text = "保存中...";
                    btnOK.Enabled = false;
                    saveThread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                    {
                        try
                        {
                            // idea selects the call: null adds into the chosen plan and unit,
                            // otherwise the update goes by ideaid.
                            if (idea == null)
                            {
                                // A null result shows the updateerrors message; otherwise status
                                // and errorCode decide the branch.
                                AddIdeaModel am = bs.AddIdea(planId, unitId, ideaTitle, ideaDesc, ideaDesc2, defUrl, showUrl, mobileUrl, mobileShowUrl);
                                if (am != null)
                                {
                                    // On success, this unit's entries in the list and in the local
                                    // table are rebuilt from a fresh fetch of the unit, so the new
                                    // creative appears as the service returns it rather than as
                                    // built here.
                                    if (am.status == "200")
                                    {
                                        Invoke(new InvokeHandler(() =>
                                        {
                                            // ToList takes a copy, so entries can be removed from
                                            // listIdea during the loop; this runs through Invoke
                                            // like every listIdea change in this form.
                                            IdeaUc.listIdea.ToList().ForEach(x =>
                                            {
                                                if (x.unitid == unitId)
                                                    IdeaUc.listIdea.Remove(x);
                                            });
                                        }));
                                        // Fetched on the worker only after the removal has
                                        // finished, since Invoke waits for its delegate.
                                        var unitIdeas = bs.GetListIdeaInfo(unitId, "");
                                        // The unit's creatives are kept locally as the list gets them.
                                        unitIdeas.ForEach(x => x.Userid = UserInfo.userid);
                                        using (var adapter = TableAdapter<IdeaInfo>.Open())
                                        {
                                            // Delete then insert replaces exactly this user's rows
                                            // for the unit, so the table holds the fetched set
                                            // once, with no duplicates from earlier saves.
                                            adapter.Delete(Where.And(Where.Equal("unitid", unitId), Where.Equal("Userid", UserInfo.userid)));
                                            adapter.InsertBatch(unitIdeas);
                                        }
                                        for (int i = 0; i < unitIdeas.Count; i++)
                                        {
                                            // Invoke blocks until the delegate has run, so unitIdeas[i]
                                            // is read before i changes. Inserting each item at
                                            // index 0 leaves them in reverse order of unitIdeas.
                                            Invoke(new InvokeHandler(() =>
                                            {
                                                IdeaUc.listIdea.Insert(0, unitIdeas[i]);
                                            }));
                                        }
                                        // Counted only after table and list are updated; the form
                                        // then closes unless it is already closing.
                                        AddOrModIdea.savedCount++;
                                        if (!isClose)
                                            Invoke(new InvokeHandler(this.Close));
                                        // return skips the button reset at the end of the add
                                        // branch.
                                        return;
                                    }
                                    else
                                    {
                                        // With an errorCode, all feedback including the button
                                        // reset happens in one Invoke and the worker returns.
                                        // Without one, status 500 and other failures show a
                                        // message and fall through to the reset below.
                                        if (am.errorCode != null)
                                        {
                                            Invoke(new InvokeHandler(() =>
                                                        {
                                                            // Code 711 with status 400 shows the ideaMaxCount
                                                            // message; 714 shows the service's per-field texts
                                                            // as sent; 713 shows the invalid resource per named
                                                            // field.
                                                            if (am.status == "400" && am.errorCode.code == "711")
                                                            {
                                                                MessageBox.Show(Properties.Resources.ideaMaxCount, Properties.Resources.Tips);
                                                            }
                                                            else if (am.errorCode.code == "714")
                                                            {
                                                                // For 714 all three labels are set and shown even
                                                                // when a detail is null, which leaves that label
                                                                // empty.
                                                                lbTsTitle.Text = am.errorCode.detail.title;
                                                                lbTsTitle.Visible = true;

                                                                lbTsDesc1.Text = am.errorCode.detail.desc1;
                                                                lbTsDesc1.Visible = true;

                                                                lbTsDesc2.Text = am.errorCode.detail.desc2;
                                                                lbTsDesc2.Visible = true;
                                                            }

                                                            else if (am.errorCode.code == "713")
                                                            {
                                                                // For 713 the service's wording is replaced by the
                                                                // invalid resource formatted with the field name,
                                                                // and a null detail hides that field's label.
                                                                if (am.errorCode.detail.title != null)
                                                                {
                                                                    lbTsTitle.Text = string.Format(Properties.Resources.invalid, "标题");
                                                                    lbTsTitle.Visible = true;
                                                                }
                                                                else { lbTsTitle.Visible = false; }
                                                                if (am.errorCode.detail.desc1 != null)
                                                                {
                                                                    lbTsDesc1.Text = string.Format(Properties.Resources.invalid, "描述1");
                                                                    lbTsDesc1.Visible = true;
                                                                }
                                                                else { lbTsDesc1.Visible = false; }
                                                                if (am.errorCode.detail.desc2 != null)
                                                                {
                                                                    lbTsDesc2.Text = string.Format(Properties.Resources.invalid, "描述2");
                                                                    lbTsDesc2.Visible = true;
                                                                }
                                                                else { lbTsDesc2.Visible = false; }
                                                            }
                                                            btnOK.Text = "确定";
                                                            btnOK.Enabled = true;
                                                        }));
                                            return;
                                        }
                                        else if (am.status == "500")
                                            MessageBox.Show(Properties.Resources.dataErrorIdea, Properties.Resources.Tips);
                                        else
                                            MessageBox.Show(Properties.Resources.addideafail, Properties.Resources.Tips);
                                    }
                                }
                                else
                                    MessageBox.Show(Properties.Resources.updateerrors, Properties.Resources.Tips);
                                // Reached after a null result or an add failure without errorCode;
                                // restores the add-mode label.
                                if (!isClose)
                                    Invoke(new InvokeHandler(() =>
                                    {
                                        btnOK.Text = "确定";
                                        btnOK.Enabled = true;
                                    }));
                            }
                            else
                            {
                                // Only the idea id, texts and links are sent; plan and unit are
                                // not, and Load disables both combo boxes in edit mode.
                                AddIdeaModel am = bs.UpdateIdea(idea.ideaid, ideaTitle, ideaDesc, ideaDesc2, defUrl, showUrl, mobileUrl, mobileShowUrl);
                                if (am != null)
                                {
                                    // Opened before the status check because both the success and
                                    // the 500 branch write to the local table.
                                    using (var adapter = TableAdapter<IdeaInfo>.Open())
                                    {
                                        if (am.status == "200")
                                        {
                                            // Stored values undo what btnOK_Click added: escaped
                                            // quotes are restored first, then "{关键词}{" folds back
                                            // to "{", so "买{关键词}{}鞋" is stored as "买{}鞋".
                                            idea.title = ideaTitle.Replace("\\\"", "\"").Replace("{关键词}{", "{");
                                            idea.planid = planId;
                                            idea.unitid = unitId;
                                            idea.desc1 = ideaDesc.Replace("\\\"", "\"").Replace("{关键词}{", "{");
                                            idea.desc2 = ideaDesc2.Replace("\\\"", "\"").Replace("{关键词}{", "{");
                                            idea.url = defUrl;
                                            idea.showurl = showUrl;
                                            idea.miurl = mobileUrl;
                                            idea.mshowurl = mobileShowUrl;
                                            idea.planname = planName;
                                            idea.unitname = unitName;
                                            // idea is the same instance passed to the constructor,
                                            // so whoever passed it already sees these new values,
                                            // and CreateUpdate writes them to the local table.
                                            adapter.CreateUpdate(idea);
                                            AddOrModIdea.savedCount++;
                                            if (!isClose)
                                                Invoke(new InvokeHandler(() =>
                                                {
                                                    this.Close();
                                                }));
                                            return;
                                        }
                                        else
                                        {
                                            // Status 500 on update shows IsNotHaveIdea, deletes
                                            // this user's row for the idea, removes it from the
                                            // list and closes the form, all without resetting the
                                            // button.
                                            if (am.status == "500")
                                            {
                                                MessageBox.Show(Properties.Resources.IsNotHaveIdea, Properties.Resources.Tips);
                                                adapter.Delete(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("ideaid", idea.ideaid)));
                                                Invoke(new InvokeHandler(() =>
                                                        {
                                                            // List change and close run together in one Invoke,
                                                            // after the local row has been deleted.
                                                            UnitShow.listunit.AllowRemove = true;
                                                            IdeaUc.listIdea.Remove(idea);
                                                            this.Close();
                                                        }));
                                                return;
                                            }
                                            else if (am.errorCode != null)
                                            {
                                                // When any field detail is non-empty, each field is
                                                // reported on its label; the service's "... field is
                                                // illegal" wording is swapped for the invalid
                                                // resource, and other texts are shown as sent.
                                                if (!string.IsNullOrEmpty(am.errorCode.detail.desc1) || !string.IsNullOrEmpty(am.errorCode.detail.desc2) || !string.IsNullOrEmpty(am.errorCode.detail.title))
                                                {
                                                    Invoke(new InvokeHandler(() =>
                                                        {
                                                            if (am.errorCode.detail.title != null)
                                                            {
                                                                lbTsTitle.Text = am.errorCode.detail.title.Contains("title field is illegal") ? string.Format(Properties.Resources.invalid, "标题") : am.errorCode.detail.title;
                                                                lbTsTitle.Visible = true;
                                                            }
                                                            else { lbTsTitle.Visible = false; }
                                                            if (am.errorCode.detail.desc1 != null)
                                                            {
                                                                lbTsDesc1.Text = am.errorCode.detail.desc1.Contains("desc1 field is illegal") ? string.Format(Properties.Resources.invalid, "描述1") : am.errorCode.detail.desc1;
                                                                lbTsDesc1.Visible = true;
                                                            }
                                                            else { lbTsDesc1.Visible = false; }
                                                            if (am.errorCode.detail.desc2 != null)
                                                            {
                                                                lbTsDesc2.Text = am.errorCode.detail.desc2.Contains("desc2 field is illegal") ? string.Format(Properties.Resources.invalid, "描述2") : am.errorCode.detail.desc2;
                                                                lbTsDesc2.Visible = true;
                                                            }
                                                            else { lbTsDesc2.Visible = false; }
                                                            // Edit mode keeps the "修改" label that Load gave the
                                                            // button.
                                                            btnOK.Text = "修改";
                                                            btnOK.Enabled = true;
                                                        }));
                                                    return;
                                                }
                                                else if (am.status == "400" && am.errorCode.code == "714")
                                                    MessageBox.Show(Properties.Resources.errorUrls, Properties.Resources.Tips);
                                                else
                                                    MessageBox.Show(Properties.Resources.updateideafail, Properties.Resources.Tips);
                                            }
                                            else
                                                MessageBox.Show(Properties.Resources.updateideafail, Properties.Resources.Tips);
                                        }
                                    }
                                }
                                else
                                    MessageBox.Show(Properties.Resources.updateerrors, Properties.Resources.Tips);
                                // Reached after a failure message in the update branch.
                                if (!isClose)
                                    Invoke(new InvokeHandler(() =>
                                    {
                                        btnOK.Text = "修改";
                                        btnOK.Enabled = true;
                                    }));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception in the worker, from the service call or from storage,
                            // ends here; the button label is chosen by mode.
                            Logger.Error("btnOK_Click", ex);
                            if (!isClose)
                                Invoke(new InvokeHandler(() =>
                                {
                                    btnOK.Text = idea == null ? "确定" : "修改";
                                    btnOK.Enabled = true;
                                }));
                        }
                    }));
                    // Start returns at once, so the click handler finishes while the worker runs.
                    saveThread.Start();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("btnOK_Click", ex);
            }
        }

        /// <summary>
        /// Checks fields in a fixed order and stops at the first failure, writing its message to
        /// that field's red label and returning false. Lengths are Encoding.Default byte counts of
        /// the raw text, line breaks included, so they can exceed the counter labels, which leave
        /// out "\r\n". Any exception is logged and counts as a failure.
        /// </summary>
        bool IsOk()
        {
            try
            {
                // Plan and unit problems are reported with a message box; the other checks use the
                // labels beside each field.
                if (cbplan.SelectedIndex == -1)
                {
                    MessageBox.Show(Properties.Resources.selectPlan, Properties.Resources.Tips);
                    return false;
                }
                if (cbunit.SelectedIndex == -1)
                {
                    MessageBox.Show(Properties.Resources.selectunit, Properties.Resources.Tips);
                    return false;
                }
                #region 验证
                // Mobile links are mirrored: filling only one copies it into the other, so from
                // here both are empty or both are set. The copy stays in the boxes even if a later
                // check fails.
                if (!string.IsNullOrEmpty(txtmiurl.Text) && string.IsNullOrEmpty(txtmshowurl.Text))
                {
                    txtmshowurl.Text = txtmiurl.Text;
                }
                if (string.IsNullOrEmpty(txtmiurl.Text) && !string.IsNullOrEmpty(txtmshowurl.Text))
                {
                    txtmiurl.Text = txtmshowurl.Text;
                }
                if (string.IsNullOrEmpty(txtideatitle.Text))
                {
                    lbTsTitle.Text = "创意标题不能为空";
                    lbTsTitle.Visible = true;
                    return false;
                }
                // The title must be 9 to 50 bytes. Where each Chinese character takes two bytes,
                // "运动鞋" (6 bytes) fails the lower bound below and "新款运动鞋" (10 bytes) passes.
                if (Encoding.Default.GetBytes(txtideatitle.Text).Length > 50)
                {
                    lbTsTitle.Text = "标题内容不得超过50个字符";
                    lbTsTitle.Visible = true;
                    return false;
                }
                if (Encoding.Default.GetBytes(txtideatitle.Text).Length <= 8)
                {
                    lbTsTitle.Text = string.Format(Properties.Resources.effect, "标题");
                    lbTsTitle.Visible = true;
                    return false;
                }
                if (string.IsNullOrEmpty(txtideadesc1.Text))
                {
                    lbTsDesc1.Text = "描述1 内容不能为空";
                    lbTsDesc1.Visible = true;
                    return false;
                }
                // Description 1 likewise needs 9 to 80 bytes; description 2 may be empty and has
                // only the 80-byte cap.
                if (Encoding.Default.GetBytes(txtideadesc1.Text).Length <= 8)
                {
                    lbTsDesc1.Text = string.Format(Properties.Resources.effect, "描述1");
                    lbTsDesc1.Visible = true;
                    return false;
                }
                if (Encoding.Default.GetBytes(txtideadesc1.Text).Length > 80)
                {
                    lbTsDesc1.Text = string.Format(Properties.Resources.MaxLeng, "描述1");
                    lbTsDesc1.Visible = true;
                    return false;
                }
                if (Encoding.Default.GetBytes(txtideadesc2.Text).Length > 80)
                {
                    lbTsDesc2.Text = string.Format(Properties.Resources.MaxLeng, "描述2");
                    lbTsDesc2.Visible = true;
                    return false;
                }

                // Access link: present, shaped like a URL, and, when a site URL is set, on the
                // same domain once IsUserInfoUrl has reduced both.
                if (string.IsNullOrEmpty(txturl.Text))
                {
                    lbTsUrl.Text = Properties.Resources.urlIsNull;
                    lbTsUrl.Visible = true;
                    return false;
                }
                if (!IsUrl(txturl.Text))
                {
                    lbTsUrl.Text = Properties.Resources.urlFromat;
                    lbTsUrl.Visible = true;
                    return false;
                }
                if (!string.IsNullOrEmpty(UserInfo.siteurl))
                {
                    if (!IsUserInfoUrl(txturl.Text))
                    {
                        lbTsUrl.Text = Properties.Resources.urlNoRight;
                        lbTsUrl.Visible = true;
                        return false;
                    }
                }
                // The display link adds a 36-byte cap, checked before its URL shape.
                if (string.IsNullOrEmpty(txtshowurl.Text))
                {
                    lbsurl.Text = Properties.Resources.urlIsNull;
                    lbsurl.Visible = true;
                    return false;
                }
                if (Encoding.Default.GetBytes(txtshowurl.Text).Length > 36)
                {
                    lbsurl.Text = "默认显示url长度不得超过36个字符";
                    lbsurl.Visible = true;
                    return false;
                }
                if (!IsUrl(txtshowurl.Text))
                {
                    lbsurl.Text = Properties.Resources.urlNoRight;
                    lbsurl.Visible = true;
                    return false;
                }
                if (!string.IsNullOrEmpty(UserInfo.siteurl))
                {
                    if (!IsUserInfoUrl(txtshowurl.Text))
                    {
                        lbsurl.Text = Properties.Resources.urlNoRight;
                        lbsurl.Visible = true;
                        return false;
                    }
                }
                // mobileDomain holds the reduced domain; IsUserInfoUrl reduces it again, which
                // leaves a two-label name such as "example.com" unchanged.
                string mobileDomain = "";
                if (!string.IsNullOrEmpty(txtmiurl.Text))
                {
                    if (!IsUrl(txtmiurl.Text))
                    {
                        lbmurl.Text = Properties.Resources.urlFromat;
                        lbmurl.Visible = true;
                        return false;
                    }
                    // The mobile links are reduced to their site part, scheme dropped, before the
                    // domain comparison. The desktop links are passed to IsUserInfoUrl whole.
                    mobileDomain = UrlSub(txtmiurl.Text.ToLower().Replace("https://", "").Replace("http://", ""));
                    if (!string.IsNullOrEmpty(UserInfo.siteurl))
                    {
                        if (!IsUserInfoUrl(mobileDomain))
                        {
                            lbmurl.Text = Properties.Resources.urlNoRight;
                            lbmurl.Visible = true;
                            return false;
                        }
                    }
                }
                string mobileShowDomain = "";
                // Gated on the mobile access link; after the mirroring above, the mobile display
                // link is non-empty whenever this one is.
                if (!string.IsNullOrEmpty(txtmiurl.Text))
                {
                    if (Encoding.Default.GetBytes(txtmshowurl.Text).Length > 36)
                    {
                        lbmsurl.Text = "移动显示url长度不得超过36个字符";
                        lbmsurl.Visible = true;
                        return false;
                    }
                    if (!IsUrl(txtmshowurl.Text))
                    {
                        lbmsurl.Text = Properties.Resources.urlFromat;
                        lbmsurl.Visible = true;
                        return false;
                    }
                    mobileShowDomain = UrlSub(txtmshowurl.Text.ToLower().Replace("https://", "").Replace("http://", ""));
                    if (!string.IsNullOrEmpty(UserInfo.siteurl))
                    {
                        if (!IsUserInfoUrl(mobileShowDomain))
                        {
                            lbmsurl.Text = Properties.Resources.urlNoRight;
                            lbmsurl.Visible = true;
                            return false;
                        }
                    }
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("IsOk", ex);
                return false;
            }
        }

        /// <summary>
        /// Resets savedCount, then fills the combo boxes and, in edit mode, the fields. The thread
        /// only calls Invoke, so the whole body runs on the UI thread after Load has returned.
        /// </summary>
        private void AddOrModIdea_Load(object sender, EventArgs e)
        {
            try
            {
                savedCount = 0;
                List<PlanInfo> plan;
                List<UnitInfo> unit;
                new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {
                    Invoke(new InvokeHandler(() =>
                    {
                        // Assigning cbplan.DataSource selects the first plan when the list is
                        // non-empty and raises SelectedIndexChanged, so
                        // cbplan_SelectedIndexChanged fills cbunit first; the next lines replace
                        // that list with one also filtered by user.
                        using (var adapter = TableAdapter<PlanInfo>.Open())
                            plan = adapter.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList();
                        cbplan.DataSource = plan;
                        using (var adapter = TableAdapter<UnitInfo>.Open())
                            unit = adapter.Select().Where(Where.And(Where.Equal("planid", cbplan.SelectedValue), Where.Equal("userid", UserInfo.userid))).ToList();
                        cbunit.DataSource = unit;
                        // Edit mode. The plan is selected before the unit because selecting it
                        // reloads cbunit through the same handler, and only then can the unit's id
                        // be found in that list.
                        if (idea != null)
                        {
                            cbplan.Enabled = false;
                            cbunit.Enabled = false;
                            this.Text = "修改创意";
                            btnOK.Text = "修改";
                            cbplan.SelectedValue = idea.planid;
                            cbunit.SelectedValue = idea.unitid;

                            // Stored texts may still hold the keyword prefix; removing it shows
                            // the "{}" form the wildcard labels insert.
                            txtideatitle.Text = idea.title.Replace("{关键词}{", "{");
                            txtideadesc1.Text = idea.desc1.Replace("{关键词}{", "{");
                            txtideadesc2.Text = idea.desc2.Replace("{关键词}{", "{");
                            // Setting the texts already refreshed the counters through
                            // TextChanged; these counts are taken again from the full text,
                            // without removing line breaks, and overwrite them.
                            int desc1Bytes = Encoding.Default.GetBytes(txtideadesc1.Text).Length;
                            int desc2Bytes = Encoding.Default.GetBytes(txtideadesc2.Text).Length;
                            int titleBytes = Encoding.Default.GetBytes(txtideatitle.Text).Length;
                            // Links are filled from the stored creative, including empty mobile
                            // links.
                            txturl.Text = idea.url;
                            txtshowurl.Text = idea.showurl;
                            txtmiurl.Text = idea.miurl;
                            txtmshowurl.Text = idea.mshowurl;
                            lbTitleCount.Text = titleBytes + " / 50";
                            lbDesc1Count.Text = desc1Bytes + " / 80";
                            lbDesc2Count.Text = desc2Bytes + " / 80";
                        }
                    }));
                }))
                .Start();
            }
            catch (Exception ex)
            {
                Logger.Error("AddOrModIdea_Load", ex);
            }
        }

        /// <summary>
        /// Reloads units for the chosen plan, filtered by plan only, not by user. An index of -1,
        /// as with an empty plan list, is skipped.
        /// </summary>
        private void cbplan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbplan.SelectedIndex == -1) return;
                List<UnitInfo> unit;
                using (var adapter = TableAdapter<UnitInfo>.Open())
                    unit = adapter.Select().Where(Where.Equal("planid", cbplan.SelectedValue)).ToList();
                cbunit.DataSource = unit;
            }
            catch (Exception ex)
            {
                Logger.Error("cbplan_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Appends "{}" at the end of the title, not at the caret; btnOK_Click later expands it to
        /// "{关键词}{}".
        /// </summary>
        private void mlbTitleWildcard_Click(object sender, EventArgs e)
        {
            try
            {
                txtideatitle.Text += "{}";
            }
            catch (Exception ex)
            {
                Logger.Error("mlbTitleWildcard_Click", ex);
            }
        }

        /// <summary>
        /// Focusing a link box hides its own error label, so an old message goes away while the
        /// user corrects it.
        /// </summary>
        private void txtmshowurl_Enter(object sender, EventArgs e)
        {
            try
            {
                lbmsurl.Visible = false;

            }
            catch (Exception ex)
            {
                Logger.Error("txtmshowurl_Enter", ex);
            }
        }

        /// <summary>
        /// Hides the mobile access link's error on focus.
        /// </summary>
        private void txtmiurl_Enter(object sender, EventArgs e)
        {
            try
            {
                lbmurl.Visible = false;
            }
            catch (Exception ex)
            {
                Logger.Error("txtmiurl_Enter", ex);
            }
        }

        /// <summary>
        /// Same as the title wildcard, appending "{}" to description 1.
        /// </summary>
        private void mlbDesc1Wildcard_Click(object sender, EventArgs e)
        {
            try
            {
                txtideadesc1.Text = txtideadesc1.Text + "{}";
            }
            catch (Exception ex)
            {
                Logger.Error("mlbDesc1Wildcard_Click", ex);
            }
        }

        /// <summary>
        /// Same as the title wildcard, appending "{}" to description 2.
        /// </summary>
        private void mlbDesc2Wildcard_Click(object sender, EventArgs e)
        {
            try
            {
                txtideadesc2.Text = txtideadesc2.Text + "{}";
            }
            catch (Exception ex)
            {
                Logger.Error("mlbDesc2Wildcard_Click", ex);
            }
        }

        /// <summary>
        /// Hides the display link's error on focus.
        /// </summary>
        private void txtshowurl_Enter(object sender, EventArgs e)
        {
            try
            {
                lbsurl.Visible = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Hides the access link's error on focus.
        /// </summary>
        private void txturl_Enter(object sender, EventArgs e)
        {
            try
            {
                lbTsUrl.Visible = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Hides the title's error on focus; typing also hides it through TextChanged.
        /// </summary>
        private void txtideatitle_Enter(object sender, EventArgs e)
        {
            try
            {
                lbTsTitle.Visible = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        public static bool IsUrl(string url)
        {
            string pattern = @"([\w-]+\.)+[\w-]+(\/[\w- .\/?%&=]*)?";
            Regex regex = new Regex(pattern);
            return regex.IsMatch(url);
        }
        public string UrlSub(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                // Everything from the first "/" on is treated as the path and dropped.
                url = url.Substring(0, url.IndexOf("/") == -1 ? url.Length : url.IndexOf("/"));
                int lastDot = url.LastIndexOf(".");
                if (lastDot == -1)
                    return "";
                int cut = 0;
                // The loop bound is only the string length; each pass moves cut to the next dot
                // before lastDot and then leaves it there.
                for (int i = 0; i < url.Length; i++)
                {
                    if (cut != -1)
                        if (cut < lastDot)
                        {
                            int nextDot = url.IndexOf(".", cut + 1, StringComparison.Ordinal);
                            if (nextDot < lastDot)
                                cut = nextDot;
                        }
                }
                // When cut is still 0 the name already had just two labels, as in "example.com",
                // so nothing is cut. Otherwise the leading dot at cut is skipped.
                string result = cut == 0 ? url.Substring(cut) : url.Substring(cut + 1);
                return result;
            }
            return url;
        }


        bool IsUserInfoUrl(string url)
        {
            bool result = true;
            if (!string.IsNullOrEmpty(UserInfo.siteurl))
            {

                string userInfoUrl = UrlSub(UserInfo.siteurl.Replace("https://", "").Replace("http://", ""));
                url = UrlSub(url.ToLower().Replace("https://", "").Replace("http://", ""));
                if (userInfoUrl == url)
                    result = true;
                else
                    result = false;
            }
            return result;
        }

        /// <summary>
        /// Live counter: Encoding.Default bytes with "\r\n" removed, so a two-byte character adds
        /// 2. The key and leave limiters parse this label, so its "N / 50" form must stay. Editing
        /// also hides the title error.
        /// </summary>
        private void txtideatitle_TextChanged(object sender, EventArgs e)
        {
            lbTitleCount.Text = Encoding.Default.GetBytes(txtideatitle.Text.Replace("\r\n", "")).Length + " / 50";
            lbTsTitle.Visible = false;
        }

        private void txtideadesc1_TextChanged(object sender, EventArgs e)
        {
            // Same counter for description 1, in "N / 80" form, which its limiters parse.
            lbDesc1Count.Text = Encoding.Default.GetBytes(txtideadesc1.Text.Replace("\r\n", "")).Length + " / 80";
            lbTsDesc1.Visible = false;
        }

        private void txtideadesc2_TextChanged(object sender, EventArgs e)
        {
            // Same counter for description 2, in "N / 80" form; this is also the only place its
            // error label is hidden.
            lbDesc2Count.Text = Encoding.Default.GetBytes(txtideadesc2.Text.Replace("\r\n", "")).Length + " / 80";
            lbTsDesc2.Visible = false;
        }
    }
}
