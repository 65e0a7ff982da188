/*
 * Runs the deviation dictionary tabs of a settings form: it clears entry boxes, validates and
 * saves entries, rebuilds list views from a query service, and deletes selected rows.
 * Set_GUI_Apperance must run first, because it stores the form that every other method reads
 * through m_objViewer. A save checks that the trimmed ID and text are filled and that the ID is
 * not already in column 1 of the list. It then appends a row to the list view and sends the values
 * to the request service. A reload fetches a DataTable and rebuilds its list, and a delete asks
 * for confirmation, calls the request service and removes the row only when the result is
 * positive. Service exceptions are logged and not rethrown, which leaves the result at 0.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Cp.Dict.Gui
{
		/// <summary>
		/// Controller for the deviation dictionaries on frmCPBasicDictSetting: deviation types with
		/// their category, effects on outcome, step results and explanations. Each dictionary has
		/// methods to clear its entry boxes, save, reload its list and delete, and every service
		/// call is scoped to the current hjalriria ID.
		/// </summary>
		internal class clsCtl_CpVariation:jalmeDor.Base.Gui.clsController_Base
		{
			#region 过程变量控制器基类，综合层基类
		    /// <summary>
		    /// The form whose controls every method reads and writes. It is null until
		    /// Set_GUI_Apperance runs, so calling any other method before that throws
		    /// NullReferenceException.
		    /// </summary>
		    private frmCPBasicDictSetting m_objViewer;
		    private clsDcl_CPMainInfo m_objManager;

			//构造函数
			public clsCtl_CpVariation()	
			{	
		 		m_objManager =	new clsDcl_CPMainInfo();

			}

			//UI界面控件外观初始化
			public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
			{
				base.Set_GUI_Apperance(frmMDI_Child_Base_in);

				// The cast throws InvalidCastException if another kind of child form is passed in.
				// The stored form is the only link between this controller and the controls it
				// manages.
				m_objViewer = (frmCPBasicDictSetting)frmMDI_Child_Base_in;
			
			}

			/// <summary>
			/// Saves a deviation type from the ID, name and code boxes, without a category. It
			/// returns -1 for an empty ID, an empty name or a duplicate ID in the list, 0 if
			/// creating the proxy or the save throws, and otherwise whatever m_lngCpVariaTypeSave
			/// returns.
			/// </summary>
			public long m_mthSaveVariatype()
			{
                //验证
                if (m_objViewer.txtVariaID.Text.Trim()=="")
                {MessageBox.Show("请输入ID","提示");return -1;}

                // Both checks use the trimmed text, so an ID or name made only of spaces counts as
                // empty. In that case the method returns -1 before it touches the list or the
                // service.
                if (m_objViewer.txtVariaName.Text.Trim()=="")
                {MessageBox.Show("请输入变异类型","提示");return -1;}

                // n locates the row being edited, k scans for duplicate IDs, and i becomes the
                // counter shown in the first column of the new row.
                int n, k,i;
                //修改
                if (m_objViewer.txtVariaID.Tag!=null)
                {
                    // A non-null Tag on the ID box marks edit mode. The name box's Tag must then
                    // be non-null too, or ToString throws. It holds the first-column text of the
                    // edited row, and this loop selects the first row whose column 0 matches it.
                    for(n=0;n<m_objViewer.lsvVariaInfo.Items.Count;n++)
                    {
                        if(m_objViewer.txtVariaName.Tag.ToString().Trim()==m_objViewer.lsvVariaInfo.Items[n].SubItems[0].Text.Trim())
                        {
                            m_objViewer.lsvVariaInfo.Items[n].Selected = true;
                         
                            break;
                        }
                    }
                    // The duplicate test skips the row at SelectedIndices[0], so an edited entry
                    // may keep its own ID. For example, editing row 2 with ID A1 passes, but it
                    // fails if row 4 also holds A1. At least one row must be selected, or
                    // SelectedIndices[0] throws. If other rows were selected already, index 0 is
                    // the lowest selected row.
                    for(k=0;k<m_objViewer.lsvVariaInfo.Items.Count;k++)
                    {
                        if(k != m_objViewer.lsvVariaInfo.SelectedIndices[0]&&m_objViewer.txtVariaID.Text.Trim()== m_objViewer.lsvVariaInfo.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！","提示");
                            m_objViewer.txtVariaID.Select();
                            return -1;
                        }
                     }

                }
                else
                {
                    // A new entry may not reuse any ID held in column 1 of the list. The
                    // comparison is exact and case-sensitive after trimming, and it only sees the
                    // rows currently in the list view.
                    for (k = 0; k < m_objViewer.lsvVariaInfo.Items.Count; k++)
                    {
                        if (m_objViewer.txtVariaID.Text.Trim() == m_objViewer.lsvVariaInfo.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！", "提示");
                            m_objViewer.txtVariaID.Select();
                            return -1;
                        }
                    }
                }
                    
           //增加listview内的记录
                i=m_objViewer.lsvVariaInfo.Items.Count;
                // The first column gets the row count taken before the add, so with 3 rows the new
                // row shows 3. In edit mode a new row is still appended, and the edited row is
                // left in place.
                ListViewItem item= new ListViewItem(i.ToString());

                // The column order of ID, name and code matches what m_mthShowVariaType builds.
                // The duplicate checks and the deletes read the ID from column 1.
                item.SubItems.Add(m_objViewer.txtVariaID.Text.Trim());
                item.SubItems.Add(m_objViewer.txtVariaName.Text.Trim());
                item.SubItems.Add(m_objViewer.txtVariaCode.Text.Trim());

                // The row is added before the service call and stays in the list whatever that
                // call returns.
                m_objViewer.lsvVariaInfo.Items.Add(item);



                //更新本地数据
                jalmeDor.Cp.ValueObject.clsCpVariaType_VO objVO = new jalmeDor.Cp.ValueObject.clsCpVariaType_VO();
                // The values are copied into the value object before the boxes are cleared below,
                // so clearing them does not change what is sent.
                objVO.strVariaTypeID=m_objViewer.txtVariaID.Text.Trim();
                objVO.strVariaTypeName= m_objViewer.txtVariaName.Text.Trim();
                objVO.strVariaTypeCode= m_objViewer.txtVariaCode.Text.Trim();

                // Only the Text is cleared. The Tag values that switch saves into edit mode keep
                // what they held.
                m_objViewer.txtVariaID.Text = "";
                m_objViewer.txtVariaName.Text = "";
                m_objViewer.txtVariaCode.Text = "";

                //实际上更新数据库
                long lngRes = 0;
                // lngRes starts at 0 and keeps that value if the proxy creation or the save
                // throws. A thrown error therefore returns 0, while a validation stop returns -1.
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService=null;
                try 
                {
                    // A new proxy is requested from the factory for each call, and the controller
                    // keeps no service reference between calls.
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                    // Every dictionary call passes the current hjalriria ID from the global info,
                    // so entries are kept per hjalriria.
                    lngRes = objService.m_lngCpVariaTypeSave(objVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception objEx) 
                {
                    // The exception is written to the log and swallowed. The user gets no message
                    // box, and the boxes are already empty at this point.
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objEx.Message);
                }
            finally 
            {
                // Assigning null only drops this method's local reference to the proxy. Nothing is
                // closed or disposed here.
                if (objService != null) 
                {
                    objService = null;
                } 
            }
            // The caller receives -1, 0 or the service's own result, as described above.
            return lngRes;

			}

			/// <summary>
			/// Clears the three deviation-type boxes for a new entry. Unlike m_mthAddNewVariaType
			/// it leaves the category drop-down as it is, and it does not reset the Tag that
			/// selects edit mode.
			/// </summary>
			public void m_mthAddNewVaria()
			{


				

				m_objViewer.txtVariaID.Text = "";
                m_objViewer.txtVariaName.Text = "";
                m_objViewer.txtVariaCode.Text = "";


			}

            /// <summary>
            /// Clears the step-result boxes. The ID box Tag is not reset, so if it is set, the next
            /// m_mthSaveCPResult still takes the edit path.
            /// </summary>
            public void m_mthAddNewResult()
            {

                m_objViewer.txtResultId.Text = "";
                m_objViewer.txtResultDec.Text = "";
                m_objViewer.txtResultCode.Text = "";


            }

            /// <summary>
            /// Also sets the category drop-down to no selection. m_mthSaveTypeResult then refuses
            /// to save until a category is chosen again.
            /// </summary>
            public void m_mthAddNewVariaType()
            {
                m_objViewer.txtVariaID.Text = "";
                m_objViewer.txtVariaName.Text = "";
                m_objViewer.txtVariaCode.Text = "";

                // SelectedIndex -1 is the value that m_mthSaveTypeResult tests for a missing
                // category.
                m_objViewer.DplVariaCode.SelectedIndex = -1;

            }

            /// <summary>
            /// Clears the explanation boxes. As with the other clear methods, their Tag values are
            /// left untouched.
            /// </summary>
            public void m_mthAddNewExplainInfo()
            {

                m_objViewer.txtExplainID.Text = "";
                m_objViewer.txtExplainDec.Text = "";
                m_objViewer.txtExplainCode.Text = "";


            }

            /// <summary>
            /// Clears the effect boxes that m_mthSaveVariaEffect reads.
            /// </summary>
            public void m_mthAddNewVariaEffect()
            {


                m_objViewer.txtEffectID.Text = "";
                m_objViewer.txtEffectInfo.Text = "";
                m_objViewer.txtEffectCode.Text = "";


            }

            /// <summary>
            /// Saves an effect entry and follows the same path as m_mthSaveVariatype, using the
            /// effect boxes and lsvVariaEffect. It returns -1 on validation failure or a duplicate
            /// ID, 0 if the service call throws, and otherwise the result of
            /// m_lngCpVariaEffectSave.
            /// </summary>
            public long m_mthSaveVariaEffect()
            {
                //验证
                if (m_objViewer.txtEffectID.Text.Trim() == "")
                { MessageBox.Show("请输入ID", "提示"); return -1; }

                // The effect text must be non-blank after trimming, and the code box may stay
                // empty.
                if (m_objViewer.txtEffectInfo.Text.Trim() == "")
                { MessageBox.Show("请输入变异对结果的影响", "提示"); return -1; }

                int n, k, i;
                //修改
                if (m_objViewer.txtEffectID.Tag != null)
                {
                    // In edit mode the effect text box's Tag holds the first-column text of the
                    // edited row. It must be non-null whenever the ID box's Tag is set.
                    for (n = 0; n < m_objViewer.lsvVariaEffect.Items.Count; n++)
                    {
                        if (m_objViewer.txtEffectInfo.Tag.ToString().Trim() == m_objViewer.lsvVariaEffect.Items[n].SubItems[0].Text.Trim())
                        {
                            m_objViewer.lsvVariaEffect.Items[n].Selected = true;

                            break;
                        }
                    }
                    for (k = 0; k < m_objViewer.lsvVariaEffect.Items.Count; k++)
                    {
                        // Skips the selected row so an edited effect can keep its ID. At least one
                        // row must be selected for SelectedIndices[0].
                        if (k != m_objViewer.lsvVariaEffect.SelectedIndices[0] && m_objViewer.txtEffectID.Text.Trim() == m_objViewer.lsvVariaEffect.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！", "提示");
                            m_objViewer.txtEffectID.Select();
                            return -1;
                        }
                    }

                }
                else
                {
                    // For a new effect, any matching ID in column 1 stops the save with -1 and
                    // puts focus back on the ID box.
                    for (k = 0; k < m_objViewer.lsvVariaEffect.Items.Count; k++)
                    {
                        if (m_objViewer.txtEffectID.Text.Trim() == m_objViewer.lsvVariaEffect.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！", "提示");
                            m_objViewer.txtEffectID.Select();
                            return -1;
                        }
                    }
                }

                //增加listview内的记录
                i = m_objViewer.lsvVariaEffect.Items.Count;
                // The counter equals the row count before the add. For example, an empty list
                // gives the new row 0.
                ListViewItem item = new ListViewItem(i.ToString());

                item.SubItems.Add(m_objViewer.txtEffectID.Text.Trim());
                item.SubItems.Add(m_objViewer.txtEffectInfo.Text.Trim());
                item.SubItems.Add(m_objViewer.txtEffectCode.Text.Trim());

                // The row is appended before the save call and is not taken back if that call
                // fails.
                m_objViewer.lsvVariaEffect.
                    Items.Add(item);



                //更新本地数据
                jalmeDor.Cp.ValueObject.clsCpVariaEffect_VO objVO = new jalmeDor.Cp.ValueObject.clsCpVariaEffect_VO();
                // strVariaID carries the effect's own ID from txtEffectID. The text and code go in
                // the other two fields.
                objVO.strVariaID = m_objViewer.txtEffectID.Text.Trim();
                objVO.strVariaEffect = m_objViewer.txtEffectInfo.Text.Trim();
                objVO.strVariaEffectCode = m_objViewer.txtEffectCode.Text.Trim();
          
                // Clearing the boxes is safe here because the value object already holds copies of
                // the text.
                m_objViewer.txtEffectID.Text = "";
                m_objViewer.txtEffectInfo.Text ="";
                m_objViewer.txtEffectCode.Text = "";

                //实际上更新数据库
                long lngRes = 0;
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                   
                    // The value object and the hjalriria ID are sent together, and the service
                    // result passes straight back to the caller.
                    lngRes = objService.m_lngCpVariaEffectSave(objVO,
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }
                return lngRes;
            }

			//显示变异类型
			public void m_mthShowVariaType()
			{
				// Reloads the deviation types for the current hjalriria. If the query fails, the
				// old rows stay.
				DataTable dtbVaria=null;

				// The lists are filled from the query service, while saves and deletes go through
				// the request service.
				global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objService=null;
				try 
				{
					objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
					// The long that the query returns is ignored. Only whether dtbVaria came back
					// non-null decides whether the list is rebuilt.
					objService.m_lngGetVariaType( out dtbVaria,
						jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
				}
				catch (Exception objEx) 
				{
					jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
					objLog.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objEx.Message);
				}
				finally 
				{
					if (objService != null) 
					{
						objService = null;
					}
				}

				// A non-null but empty table still clears the list, which leaves the tab with no
				// rows.
				if(dtbVaria!=null)
				{
					int i = dtbVaria.Rows.Count;
					// All rows are removed before the refill, including rows that saves appended
					// without a reload.
					m_objViewer.lsvVariaInfo.Items.Clear();

					ListViewItem item= null;
					DataRow	drwData=null;

					for(int k=0;k<i;k++)
					{
						drwData=dtbVaria.Rows[k];

						// The first column gets the total row count i, not the loop index k. After
						// loading 5 rows, every row shows 5, and the save methods' edit lookup
						// stops at the first row whose column 0 matches.
						item=new ListViewItem(i.ToString());
						// Columns are looked up by name. A missing column throws ArgumentException
						// outside the try block, so that exception reaches the caller.
						item.SubItems.Add(drwData["variatypeid_vchr"].ToString());

						item.SubItems.Add(drwData["variatypename_vchr"].ToString());
                        item.SubItems.Add(drwData["variatypecode_vchr"].ToString());
                        // The class is compared as text, so a stored 0 matches "0". Values outside
                        // 0 to 3, or DBNull (which ToString turns into an empty string), get an
                        // empty category cell. The A to D labels follow the drop-down order that
                        // m_mthSaveTypeResult stores as the class.
                        switch (drwData["variatypeclass_int"].ToString())
                        {
                            case "0": item.SubItems.Add("A.病人／家属因素"); break;
                            case "1": item.SubItems.Add("B.医生／护士因素"); break;
                            case "2": item.SubItems.Add("C.系统因素"); break;
                            case "3": item.SubItems.Add("D.出院计划因素"); break;
                            default: item.SubItems.Add(""); break;
                        }
						// Each row ends with five columns: counter, ID, name, code and category
						// label.
						m_objViewer.lsvVariaInfo.Items.Add(item);
					}
				}
			}

            //显示变异对结果的影响
            public void m_mthShowVariaEffect()
            {
                // Reloads the effect list for the current hjalriria. If the query fails, the old
                // rows stay.
                DataTable dtbVaria = null;

                // This is the same reload pattern as m_mthShowVariaType, but for the effect list,
                // and it has no category column.
                global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                    // The table fills through the out parameter. If the call throws, the table
                    // stays null and the block below is skipped.
                    objService.m_lngGetVariaEffect(out dtbVaria,
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }

                if (dtbVaria != null)
                {
                    int i = dtbVaria.Rows.Count;
                    // Clearing happens only after a non-null table is in hand.
                    m_objViewer.lsvVariaEffect.Items.Clear();

                    ListViewItem item = null;
                    DataRow drwData = null;

                    for (int k = 0; k < i; k++)
                    {
                        drwData = dtbVaria.Rows[k];

                        // As for deviation types, every row's first column shows the total row
                        // count rather than its position.
                        item = new ListViewItem(i.ToString());
                        // variationid_vchr supplies the effect ID in column 1, where the duplicate
                        // checks and the deletes read it.
                        item.SubItems.Add(drwData["variationid_vchr"].ToString());

                        item.SubItems.Add(drwData["variaeffect_vchr"].ToString());
                        item.SubItems.Add(drwData["variaeffcode_vchr"].ToString());
                       
                        m_objViewer.lsvVariaEffect.Items.Add(item);
                    }
                }
            }

            //显示变异步骤结果
            public void m_mthShowCpResult()
            {
                // Reloads the step-result list for the current hjalriria. If the query fails, the
                // old rows stay.
                DataTable dtbVaria = null;

                // The step-result list is reloaded with the same pattern, scoped by the same
                // hjalriria ID.
                global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                    objService.m_lngGetCpResult(out dtbVaria,
                       jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }

                // A null table, which happens when the query threw, leaves lsvCpResult unchanged.
                if (dtbVaria != null)
                {
                    int i = dtbVaria.Rows.Count;
                    m_objViewer.lsvCpResult.Items.Clear();

                    ListViewItem item = null;
                    DataRow drwData = null;

                    for (int k = 0; k < i; k++)
                    {
                        drwData = dtbVaria.Rows[k];

                        // The first column shows the row count i for every row.
                        item = new ListViewItem(i.ToString());
                        // The columns are filled as result ID, description and code, matching what
                        // m_mthSaveCPResult appends.
                        item.SubItems.Add(drwData["resultid_vchr"].ToString());

                        item.SubItems.Add(drwData["resultdes_vchr"].ToString());
                        item.SubItems.Add(drwData["resultcode_vchr"].ToString());
                        m_objViewer.lsvCpResult.Items.Add(item);
                    }
                }
            }

            //显示变异说明
            public void m_mthShowExplain()
            {
                // Reloads the explanation list for the current hjalriria. If the query fails, the
                // old rows stay.
                DataTable dtbVaria = null;

                // The explanation list is reloaded with the same pattern.
                global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                    objService.m_lngGetExplain(out dtbVaria,
                       jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }

                // A null table leaves lsvExplainInfo unchanged, while an empty table clears it.
                if (dtbVaria != null)
                {
                    int i = dtbVaria.Rows.Count;
                    m_objViewer.lsvExplainInfo.Items.Clear();

                    ListViewItem item = null;
                    DataRow drwData = null;

                    for (int k = 0; k < i; k++)
                    {
                        drwData = dtbVaria.Rows[k];

                        // Every row's first column shows the total row count i.
                        item = new ListViewItem(i.ToString());
                        // The explanation ID lands in column 1, which m_DelExplain sends to the
                        // service.
                        item.SubItems.Add(drwData["explainid_vchr"].ToString());

                        item.SubItems.Add(drwData["explaindes_vchr"].ToString());
                        item.SubItems.Add(drwData["explaincode_vchr"].ToString());
                        m_objViewer.lsvExplainInfo.Items.Add(item);
                    }
                }
            }


			//删除变异类型
			public void m_DelVariaType(string strVariaTypeID)
			{
			
				// Exactly one selected row is required, and zero or several return silently. The
				// ID to delete comes from the caller, while the row removed below is the selected
				// one, so both must refer to the same entry.
				if(m_objViewer.lsvVariaInfo.SelectedItems.Count !=1)
				{return;}
			
				// Answering No returns before any service call, and only Yes goes on to the
				// delete.
				if(MessageBox.Show("确认删除该项吗？","提示",MessageBoxButtons.YesNo)==DialogResult.No)
				{return;}


				long lngRes = 0;

				//实际上更新数据库
				global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService = null;
				try 
				{
					objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
					// m_lngVariaTypeDel receives the caller's ID and the hjalriria ID, and a
					// positive return counts as success below.
					lngRes = objService.m_lngVariaTypeDel(strVariaTypeID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


				}
				catch (Exception objEx) 
				{
					// On an exception the error is logged and lngRes stays 0, so the row is kept
					// in the list.
					jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
					objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
				}
				finally 
				{
					if (objService != null) 
					{
						objService = null;
					}
				}



				// The index is read before removal so that the neighbouring row can be selected
				// afterwards.
				int i=m_objViewer.lsvVariaInfo.SelectedIndices[0];

				// Only a result above 0 removes the row. A 0 or negative result leaves the list as
				// it was.
				if(lngRes>0)
				{
					m_objViewer.lsvVariaInfo.Items.Remove(m_objViewer.lsvVariaInfo.SelectedItems[0]);
				}

				// Selection moves to the row above. For example, deleting index 2 of 4 leaves 3
				// rows and selects index 1, and deleting index 0 selects the new index 0, which
				// was row 1. If nothing was removed, the row above, or the same row when i is 0,
				// is selected as well.
				if(m_objViewer.lsvVariaInfo.Items.Count>0)
				{
					if(i>0)
					{
						m_objViewer.lsvVariaInfo.Items[i-1].Selected = true;
					}
					else
					{
						m_objViewer.lsvVariaInfo.Items[i].Selected = true;
					}
				}

			}

            //删除变异对结果的影响
            public void m_DelVariaEffect(string strVariaEffectID)
            {

                // The effect delete also takes its ID from the caller and requires exactly one
                // selected row.
                if (m_objViewer.lsvVariaEffect.SelectedItems.Count != 1)
                { return; }

                // No cancels before any service call.
                if (MessageBox.Show("确认删除该项吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                { return; }


                long lngRes = 0;

                //实际上更新数据库
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                    // m_lngVariaEffectDel receives the caller's ID, and a positive return is
                    // treated as success.
                    lngRes = objService.m_lngVariaEffectDel(strVariaEffectID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }



                // The index is captured before the row is removed.
                int i = m_objViewer.lsvVariaEffect.SelectedIndices[0];

                if (lngRes > 0)
                {
                    // The selected effect row is removed only after a positive service result.
                    m_objViewer.lsvVariaEffect.Items.Remove(m_objViewer.lsvVariaEffect.SelectedItems[0]);
                }

                // The re-selection rule is the same as for deviation types: the row above when i
                // is above 0, otherwise index 0.
                if (m_objViewer.lsvVariaEffect.Items.Count > 0)
                {
                    if (i > 0)
                    {
                        m_objViewer.lsvVariaEffect.Items[i - 1].Selected = true;
                    }
                    else
                    {
                        m_objViewer.lsvVariaEffect.Items[i].Selected = true;
                    }
                }

            }

            //删除变异步骤结果
            public void m_DelCpResult()
            {

                // One or more selected rows pass this check, but only SelectedItems[0] is sent to
                // the service and removed.
                if (m_objViewer.lsvCpResult.SelectedItems.Count <1)
                { return; }

                if (MessageBox.Show("确认删除该项吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                { return; }


                long lngRes = 0;

                //实际上更新数据库
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                    // The result ID is read from column 1 of the first selected row, not from a
                    // parameter.
                    lngRes = objService.m_lngCpResultDel(m_objViewer.lsvCpResult.SelectedItems[0].SubItems[1].Text, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }



                // This is the first selected index, captured before removal.
                int i = m_objViewer.lsvCpResult.SelectedIndices[0];

                if (lngRes > 0)
                {
                    m_objViewer.lsvCpResult.Items.Remove(m_objViewer.lsvCpResult.SelectedItems[0]);
                }

                // An empty list after the delete gets no selection, and otherwise the row above,
                // or index 0, is selected.
                if (m_objViewer.lsvCpResult.Items.Count > 0)
                {
                    if (i > 0)
                    {
                        m_objViewer.lsvCpResult.Items[i - 1].Selected = true;
                    }
                    else
                    {
                        m_objViewer.lsvCpResult.Items[i].Selected = true;
                    }
                }

            }

            //删除变异说明
            public void m_DelExplain()
            {

                // As with step results, several selected rows pass, but only the first is deleted.
                if (m_objViewer.lsvExplainInfo.SelectedItems.Count < 1)
                { return; }

                if (MessageBox.Show("确认删除该项吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                { return; }


                long lngRes = 0;

                //实际上更新数据库
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                    // The explanation ID comes from column 1 of the first selected row.
                    lngRes = objService.m_lngExplainDel(m_objViewer.lsvExplainInfo.SelectedItems[0].SubItems[1].Text, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }



                // The index is captured before any removal, so the row above it can be reselected.
                int i = m_objViewer.lsvExplainInfo.SelectedIndices[0];

                if (lngRes > 0)
                {
                    m_objViewer.lsvExplainInfo.Items.Remove(m_objViewer.lsvExplainInfo.SelectedItems[0]);
                }

                if (m_objViewer.lsvExplainInfo.Items.Count > 0)
                {
                    if (i > 0)
                    {
                        m_objViewer.lsvExplainInfo.Items[i - 1].Selected = true;
                    }
                    else
                    {
                        m_objViewer.lsvExplainInfo.Items[i].Selected = true;
                    }
                }

            }

            //删除变异归类
            public void m_DelCpType()
            {

                // Works on the same lsvVariaInfo list as m_DelVariaType, but reads the ID from
                // column 1 of the first selected row and calls m_lngCpTypeDel instead.
                if (m_objViewer.lsvVariaInfo.SelectedItems.Count <1)
                { return; }

                if (MessageBox.Show("确认删除该项吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                { return; }


                long lngRes = 0;

                //实际上更新数据库
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                    // The type ID sent is the untrimmed text of column 1.
                    lngRes = objService.m_lngCpTypeDel(m_objViewer.lsvVariaInfo.SelectedItems[0].SubItems[1].Text, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }



                // The selection index is taken before removal, as in the other deletes.
                int i = m_objViewer.lsvVariaInfo.SelectedIndices[0];

                if (lngRes > 0)
                {
                    m_objViewer.lsvVariaInfo.Items.Remove(m_objViewer.lsvVariaInfo.SelectedItems[0]);
                }

                if (m_objViewer.lsvVariaInfo.Items.Count > 0)
                {
                    if (i > 0)
                    {
                        m_objViewer.lsvVariaInfo.Items[i - 1].Selected = true;
                    }
                    else
                    {
                        m_objViewer.lsvVariaInfo.Items[i].Selected = true;
                    }
                }

            }

            //保存变异步骤结果
            public long m_mthSaveCPResult()
            {
                //验证
                if (m_objViewer.txtResultId.Text.Trim() == "")
                { MessageBox.Show("请输入ID", "提示"); return -1; }

                // The description must be non-blank after trimming, and the code may stay empty.
                if (m_objViewer.txtResultDec.Text.Trim() == "")
                { MessageBox.Show("请输入变异对结果的影响", "提示"); return -1; }

                int n, k, i;
                //修改
                if (m_objViewer.txtResultId.Tag != null)
                {
                    for (n = 0; n < m_objViewer.lsvCpResult.Items.Count; n++)
                    {
                        // In edit mode the description box's Tag must hold the first-column text
                        // of the edited row, and it must be non-null whenever the ID box's Tag is
                        // set.
                        if (m_objViewer.txtResultDec.Tag.ToString().Trim() == m_objViewer.lsvCpResult.Items[n].SubItems[0].Text.Trim())
                        {
                            m_objViewer.lsvCpResult.Items[n].Selected = true;

                            break;
                        }
                    }
                    for (k = 0; k < m_objViewer.lsvCpResult.Items.Count; k++)
                    {
                        // The selected row is excluded so that an edited result may keep its own
                        // ID. This needs at least one selected row.
                        if (k != m_objViewer.lsvCpResult.SelectedIndices[0] && m_objViewer.txtResultId.Text.Trim() == m_objViewer.lsvCpResult.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！", "提示");
                            m_objViewer.txtResultId.Select();
                            return -1;
                        }
                    }
                }
                else
                {
                    // For a new result, any equal ID already in column 1 stops the save with -1.
                    for (k = 0; k < m_objViewer.lsvCpResult.Items.Count; k++)
                    {
                        if ( m_objViewer.txtResultId.Text.Trim() == m_objViewer.lsvCpResult.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！", "提示");
                            m_objViewer.txtResultId.Select();
                            return -1;
                        }
                    }
                }

                //增加listview内的记录
                i = m_objViewer.lsvCpResult.Items.Count;
                // The counter is the row count before the add, for example 4 when the list already
                // has 4 rows.
                ListViewItem item = new ListViewItem(i.ToString());

                item.SubItems.Add(m_objViewer.txtResultId.Text.Trim());
                item.SubItems.Add(m_objViewer.txtResultDec.Text.Trim());
                item.SubItems.Add(m_objViewer.txtResultCode.Text.Trim());

                // The row is appended before the save call and is not removed if that call fails.
                m_objViewer.lsvCpResult.Items.Add(item);

                //实际上更新数据库
                long lngRes = 0;
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();
                
                    // The boxes are read directly inside the call rather than copied first. That
                    // is why they are cleared only after it, and clearing them earlier would send
                    // empty strings.
                    lngRes = objService.m_lngCpResultSave(m_objViewer.txtResultId.Text.Trim(),
                        m_objViewer.txtResultDec.Text.Trim(), m_objViewer.txtResultCode.Text.Trim(),
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                }
                catch (Exception objEx)
                {
                    // An exception is logged, and lngRes stays 0 as the return value.
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }

                // This runs after the call whether or not it threw, so the boxes end up empty in
                // both cases.
                m_objViewer.txtResultId.Text = "";
                m_objViewer.txtResultDec.Text = "";
                m_objViewer.txtResultCode.Text = "";

                // Returns -1 for a validation stop, 0 if the call threw, and otherwise the result
                // of m_lngCpResultSave.
                return lngRes;
            }

            /// <summary>
            /// 保存变异类型
            /// </summary>
            /// <returns></returns>
            public long m_mthSaveTypeResult()
            {
                //验证
                if (m_objViewer.txtVariaID.Text.Trim() == "")
                { MessageBox.Show("请输入ID", "提示"); return -1; }

                if (m_objViewer.txtVariaName.Text.Trim() == "")
                { MessageBox.Show("请输入类型名称", "提示"); return -1; }

                // A category must be chosen, because SelectedIndex -1 stops the save. The index
                // chosen here is the value sent as the class.
                if (m_objViewer.DplVariaCode.SelectedIndex == -1)
                { MessageBox.Show("请选择变异类型分类", "提示"); return -1; }

                int n, k, i;

                //修改
                if (m_objViewer.txtVariaID.Tag != null)
                {
                    for (n = 0; n < m_objViewer.lsvVariaInfo.Items.Count; n++)
                    {
                        // In edit mode the name box's Tag must be non-null and hold the
                        // first-column text of the edited row.
                        if (m_objViewer.txtVariaName.Tag.ToString().Trim() == m_objViewer.lsvVariaInfo.Items[n].SubItems[0].Text.Trim())
                        {
                            m_objViewer.lsvVariaInfo.Items[n].Selected = true;

                            break;
                        }
                    }
                    for (k = 0; k < m_objViewer.lsvVariaInfo.Items.Count; k++)
                    {
                        // The selected row is skipped in the duplicate test. At least one row must
                        // be selected, or SelectedIndices[0] throws.
                        if (k != m_objViewer.lsvVariaInfo.SelectedIndices[0] && m_objViewer.txtVariaID.Text.Trim() == m_objViewer.lsvVariaInfo.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！", "提示");
                            m_objViewer.txtVariaID.Select();
                            return -1;
                        }
                    }
                }
                else
                {
                    // A new type may not reuse any ID in column 1, which includes rows saved by
                    // m_mthSaveVariatype.
                    for (k = 0; k < m_objViewer.lsvVariaInfo.Items.Count; k++)
                    {
                        if (m_objViewer.txtVariaID.Text.Trim() == m_objViewer.lsvVariaInfo.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！", "提示");
                            m_objViewer.txtVariaID.Select();
                            return -1;
                        }
                    }
                }

                //增加listview内的记录
                i = m_objViewer.lsvVariaInfo.Items.Count;
                // The first column gets the row count before the add.
                ListViewItem item = new ListViewItem(i.ToString());

                item.SubItems.Add(m_objViewer.txtVariaID.Text.Trim());
                item.SubItems.Add(m_objViewer.txtVariaName.Text.Trim());
                item.SubItems.Add(m_objViewer.txtVariaCode.Text.Trim());
                // Uses the same A to D labels as m_mthShowVariaType. For example, index 2 shows
                // the C label now and, once stored as class 2, shows the same label after a
                // reload.
                switch (m_objViewer.DplVariaCode.SelectedIndex)
                {
                    case 0: item.SubItems.Add("A.病人／家属因素"); break;
                    case 1: item.SubItems.Add("B.医生／护士因素"); break;
                    case 2: item.SubItems.Add("C.系统因素"); break;
                    case 3: item.SubItems.Add("D.出院计划因素"); break;
                    default: item.SubItems.Add(""); break;
                }

                // This row has five columns, while m_mthSaveVariatype appends only four.
                m_objViewer.lsvVariaInfo.Items.Add(item);

                //实际上更新数据库
                long lngRes = 0;
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();

                    // The drop-down index goes to the service as the category, so the order of the
                    // drop-down items must match the class values that m_mthShowVariaType decodes.
                    lngRes = objService.m_lngCpTypeSave(m_objViewer.txtVariaID.Text.Trim(),
                        m_objViewer.txtVariaName.Text.Trim(), m_objViewer.txtVariaCode.Text.Trim(),
                        m_objViewer.DplVariaCode.SelectedIndex,
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                }
                catch (Exception objEx)
                {
                    // The failure is logged, and the method still goes on to clear the boxes and
                    // return 0.
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }

                // Clearing happens after the call because the call reads the boxes directly.
                // Resetting the drop-down to -1 forces a new category choice for the next save.
                m_objViewer.txtVariaID.Text = "";
                m_objViewer.txtVariaName.Text = "";
                m_objViewer.txtVariaCode.Text = "";
                m_objViewer.DplVariaCode.SelectedIndex = -1;

                // Returns -1 for a validation stop, 0 if the call threw, and otherwise the result
                // of m_lngCpTypeSave.
                return lngRes;
            }
			

            /// <summary>
            /// 保存变异说明
            /// </summary>
            /// <returns></returns>
            public long m_mthSaveExplainInfo()
            {
                //验证
                if (m_objViewer.txtExplainID.Text.Trim() == "")
                { MessageBox.Show("请输入ID", "提示"); return -1; }

                // The explanation text must be non-blank after trimming, and the code may stay
                // empty.
                if (m_objViewer.txtExplainDec.Text.Trim() == "")
                { MessageBox.Show("请输入说明内容", "提示"); return -1; }

                int n, k, i;
                //修改
                if (m_objViewer.txtExplainID.Tag != null)
                {
                    for (n = 0; n < m_objViewer.lsvExplainInfo.Items.Count; n++)
                    {
                        // In edit mode the description box's Tag must be non-null and match the
                        // first-column text of the edited row.
                        if (m_objViewer.txtExplainDec.Tag.ToString().Trim() == m_objViewer.lsvExplainInfo.Items[n].SubItems[0].Text.Trim())
                        {
                            m_objViewer.lsvExplainInfo.Items[n].Selected = true;

                            break;
                        }
                    }
                    for (k = 0; k < m_objViewer.lsvExplainInfo.Items.Count; k++)
                    {
                        // The selected row is excluded from the duplicate test. At least one row
                        // must be selected.
                        if (k != m_objViewer.lsvExplainInfo.SelectedIndices[0] && m_objViewer.txtExplainID.Text.Trim() == m_objViewer.lsvExplainInfo.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！", "提示");
                            m_objViewer.txtExplainID.Select();
                            return -1;
                        }
                    }
                }
                else
                {
                    // For a new explanation, any equal ID in column 1 stops the save with -1.
                    for (k = 0; k < m_objViewer.lsvExplainInfo.Items.Count; k++)
                    {
                        if (m_objViewer.txtExplainID.Text.Trim() == m_objViewer.lsvExplainInfo.Items[k].SubItems[1].Text.Trim())
                        {
                            MessageBox.Show("ID已经存在,请选择另一个ID！", "提示");
                            m_objViewer.txtExplainID.Select();
                            return -1;
                        }
                    }
                }

                //增加listview内的记录
                i = m_objViewer.lsvExplainInfo.Items.Count;
                // The counter is the row count before the add.
                ListViewItem item = new ListViewItem(i.ToString());

                item.SubItems.Add(m_objViewer.txtExplainID.Text.Trim());
                item.SubItems.Add(m_objViewer.txtExplainDec.Text.Trim());
                item.SubItems.Add(m_objViewer.txtExplainCode.Text.Trim());

                // The row is appended before the save call and stays whatever the call returns.
                m_objViewer.lsvExplainInfo.Items.Add(item);

                //实际上更新数据库
                long lngRes = 0;
                global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictRequireSvc>();

                    // The boxes are passed straight into the call, so they are cleared only
                    // afterwards.
                    lngRes = objService.m_lngExplainInfoSave(m_objViewer.txtExplainID.Text.Trim(),
                        m_objViewer.txtExplainDec.Text.Trim(), m_objViewer.txtExplainCode.Text.Trim(),
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception objEx)
                {
                    // An exception is logged and leaves lngRes at 0.
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件iCare.Cp.Dict.Svc.clsCpDictRequireSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }

                // The boxes are cleared after the call whether it succeeded or threw, and the Tag
                // values are not reset.
                m_objViewer.txtExplainID.Text = "";
                m_objViewer.txtExplainDec.Text = "";
                m_objViewer.txtExplainCode.Text = "";

                // Returns -1 for a validation stop, 0 if the call threw, and otherwise the result
                // of m_lngExplainInfoSave.
                return lngRes;
            }

		
			#endregion
		}
}
