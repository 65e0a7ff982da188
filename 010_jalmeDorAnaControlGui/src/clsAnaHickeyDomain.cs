/*
 * Builds a category tree from flat rows and passes add, edit, delete and query requests for
 * categories and pathways to remote services from clsServiceProxyFactory, creating a new proxy on
 * each call. m_mthGetAllHickeySort turns rows into TreeNodes whose Tag holds a clsAnaHickeySort.
 * m_lngGetAllHickeyItemByNodeDomain and m_mthGetAllHickeyByNodeName read those Tags back, so they
 * expect nodes built that way. Selected list items are expected to carry clsAnaHickey Tags. Most
 * methods return the service's long status unchanged and hand results back through ref parameters.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor;

using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Gui
{

   /// <summary>
   /// UI-side domain for pathway categories (clsAnaHickeySort) and pathways (clsAnaHickey). Every
   /// service call passes the current hjalriria ID from clsGlobalValueTool, so that global must be
   /// set before any method here runs.
   /// </summary>
   public class clsAnaHickeyDomain
   {
      //界面视图
      private cltAnaHickey m_objViewer;
      /// <summary>
      /// Employee ID copied from clsGlobalValueTool.m_ObjGlobalEmployee by the constructors that
      /// take a viewer; the parameterless constructor leaves it null.
      /// </summary>
      private string m_strOperaterID;

      /// <summary>
      /// Leaves m_objViewer and m_strOperaterID null.
      /// </summary>
      public clsAnaHickeyDomain()
      {

      }

      /// <summary>
      /// 构造函数
      /// </summary>
      /// <param name="p_objForm">cltTemplateOpen</param>
      public clsAnaHickeyDomain(cltAnaHickey p_objForm)
      {
         this.m_objViewer = p_objForm;
         // The employee ID is read through m_ObjGlobalEmployee, so that global must already hold
         // an employee object or this line throws NullReferenceException.
         this.m_strOperaterID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
      }
      
      /// <summary>
      ///  构造函数,生成模板记录
      /// </summary>
      /// <param name="p_objForm"></param>
      /// <param name="p_objAnaRecord"></param>
      public clsAnaHickeyDomain(cltAnaHickey p_objForm, Form p_objAnaRecord)
      {
            // Performs the same setup as the single-argument constructor, including the dependency
            // on the global employee object.
            this.m_objViewer = p_objForm;
            this.m_strOperaterID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
      }

      /// <summary>
      /// 取出所有临床路径分类并生成树节点
      /// </summary>
      /// <param name="p_trvNode"></param>
      public void m_mthGetAllHickeySort(TreeNode p_trvNode)
      {
         // A null parent node ends the call with no service request and no change to the tree.
         if (p_trvNode == null)
         {
            return;
         }
         DataTable P_dtbResult = null;
         ArrayList al = new ArrayList();
         Inf_clsAnaHickeyQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeyQuerySvc>();
         // The service fills the table by reference; if it leaves it null, no nodes are created.
         // The rows come back flat, each carrying its own ID, name and parent ID.
         objService.m_lngGetAllAnaHickeySort(ref P_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
         if (P_dtbResult != null)
         {
            for (int i = 0; i < P_dtbResult.Rows.Count; i++)
            {
               // When no earlier node matches the parent ID, ndChild stays this detached node: it
               // is still tagged and recorded in al but never appears in the tree.
               TreeNode ndChild = new TreeNode();
               // A blank or whitespace-only HICKEYSORT_PID marks a top-level category, which is
               // attached directly under p_trvNode.
               if (P_dtbResult.Rows[i]["HICKEYSORT_PID"].ToString().Trim().Length == 0)
               {
                  ndChild = p_trvNode.Nodes.Add(P_dtbResult.Rows[i]["HICKEYSORT_NAME"].ToString());
               }
               else
               {
                  // The parent lookup scans only nodes built from earlier rows, so each parent row
                  // must come before its children. Example: rows (A, PID blank) then (A1, PID A)
                  // put A under p_trvNode and A1 under A; in the reverse order A1 finds no match.
                  for (int j = 0; j < al.Count; j++)
                  {
                     // The raw parent ID, without trimming, is compared to the stored sort ID
                     // using C# ordinal string equality.
                     if (((clsAnaHickeySort)((TreeNode)al[j]).Tag).m_strHickeySortID == P_dtbResult.Rows[i]["HICKEYSORT_PID"].ToString())
                     {
                        ndChild = ((TreeNode)al[j]).Nodes.Add(P_dtbResult.Rows[i]["HICKEYSORT_NAME"].ToString());
                        break;
                     }
                  }
               }
               clsAnaHickeySort objHickeySort = new clsAnaHickeySort();
               objHickeySort.m_strHickeySortID = P_dtbResult.Rows[i]["HICKEYSORT_ID"].ToString();
               objHickeySort.m_strHickeySortName = P_dtbResult.Rows[i]["HICKEYSORT_NAME"].ToString();
               objHickeySort.m_strHickeySort_PID = P_dtbResult.Rows[i]["HICKEYSORT_PID"].ToString();
               // This Tag is what later methods cast back to clsAnaHickeySort to get the category
               // ID.
               ndChild.Tag = objHickeySort;
               // Every created node, whether top-level or nested, goes into al so that later rows
               // can find it as their parent.
               al.Add(ndChild);
            }
         }
         
      }

      /// <summary>
      /// 增加临床路径分类
      /// </summary>
      /// <param name="p_strHickeySortID">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <param name="p_strHickeySort_Name">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <param name="p_strHickeySortPID">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <returns></returns>
      public long m_lngAddHickeySort(string p_strHickeySortID,  string p_strHickeySort_Name,ref string p_strHickeySortPID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // p_strHickeySortPID is passed by reference, so whatever the service writes into it
         // reaches the caller.
         return objService.m_lngAddHickeySort(p_strHickeySortID, p_strHickeySort_Name, ref p_strHickeySortPID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 修改临床路径分类
      /// </summary>
      /// <param name="p_strHickeySortID">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <param name="p_strHickeySort_Name">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <param name="p_strHickeySortPID">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <returns></returns>
      public long m_lngEditHickeySort(string p_strHickeySortID,  string p_strHickeySort_Name, string p_strHickeySortPID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // Unlike m_lngAddHickeySort, the parent ID goes by value here, so nothing comes back
         // through it.
         return objService.m_lngEditHickeySort(p_strHickeySortID, p_strHickeySort_Name,  p_strHickeySortPID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 删除临床路径分类
      /// </summary>
      /// <param name="p_strHickeySortID">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <returns></returns>
      public long m_lngDelHickeySort(string p_strHickeySortID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // Only the category ID and the hjalriria ID are sent; the local tree is not touched, so
         // any displayed nodes are left for the caller to update.
         return objService.m_lngDelHickeySort(p_strHickeySortID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 列表显示未被分类的所有临床路径
      /// </summary>
      /// <param name="p_objHickeyArr">数组</param>
      /// <returns></returns>
      public long m_lngGetAllUnclassifiedHickeyDomain(ref ArrayList p_objHickeyArr)
      {
         Inf_clsAnaHickeyQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeyQuerySvc>();
         // The list goes by reference, so the service may fill it or replace the caller's
         // instance.
         return objService.m_lngGetAllUnclassifiedHickeyServ(ref p_objHickeyArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 列表显示已被分类的所有临床路径
      /// </summary>
      /// <param name="p_objHickeyArr">数组</param>
      /// <returns></returns>
      public long m_lngGetAllClassifiedHickeyDomain(ref ArrayList p_objHickeyArr)
      {
         Inf_clsAnaHickeyQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeyQuerySvc>();
         // Uses the same by-reference list contract as the unclassified query, but calls the
         // service's classified-pathway method.
         return objService.m_lngGetAllClassifiedHickeyDomain(ref p_objHickeyArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 列出所有临床路径
      /// </summary>
      /// <param name="p_objHickeyArr">数组</param>
      /// <returns></returns>
      public long m_mthGetAllHickey(ref ArrayList p_objHickeyArr)
      {
         Inf_clsAnaHickeyQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeyQuerySvc>();
         // Same contract again, with no filter on classification.
         return objService.m_mthGetAllHickey(ref p_objHickeyArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 查询当前节点及其下所有子节点的临床路径
      /// </summary>
      /// <param name="p_objNode">结点ID</param>
      /// <param name="p_objHickeyArr">临床路径数组</param>
      /// <returns></returns>
      public long m_lngGetAllHickeyItemByNodeDomain(TreeNode p_objNode, ref ArrayList p_objHickeyArr)
      {
         // A null node returns -2. This is distinct from the -1 for a failed service call and the
         // 1 for success.
         if (p_objNode == null)
         {
            return -2;
         }
         ArrayList arrHickeysort = new ArrayList();
         // arrHickeysort works as a FIFO queue: nodes are taken from index 0 and children are
         // appended at the end, which gives a breadth-first walk. Example: a root with children A
         // and B, where A has child A1, is visited root, A, B, A1, making four service calls.
         arrHickeysort.Add(p_objNode);
         TreeNode ndEvent = new TreeNode();
         while (arrHickeysort.Count > 0)
         {
            ndEvent = (TreeNode)arrHickeysort[0];
            arrHickeysort.RemoveAt(0);
            //取得当前事件分类下第一层路径
            Inf_clsAnaHickeyQuerySvc objQuery=clsServiceProxyFactory.Create<Inf_clsAnaHickeyQuerySvc>();
            // Each visited node's Tag must be a clsAnaHickeySort, as built by
            // m_mthGetAllHickeySort. A Tag of another type throws InvalidCastException, and a null
            // Tag throws NullReferenceException. The same p_objHickeyArr reference is passed on
            // every call.
            if (objQuery.m_lngGetAllHickeyItemByEventIDServ(((clsAnaHickeySort)ndEvent.Tag).m_strHickeySortID, ref p_objHickeyArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) < 0)
            {
               // A negative status shows a message box and returns at once, leaving queued nodes
               // unvisited; this method does not clear p_objHickeyArr.
               MessageBox.Show("读取数据库失败！");
               return -1;
            }
            if (ndEvent.Nodes != null)
            {
               foreach (TreeNode ndChild in ndEvent.Nodes)
               {
                  arrHickeysort.Add(ndChild);
               }
            }

         }
         // Reached only after the queue empties, that is, after every node in the subtree was
         // queried without a negative status.
         return 1;
      }

      /// <summary>
      /// 修改临床路径分类
      /// </summary>
      /// <param name="p_strHickeySortID">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <param name="p_strHickeySortName">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <param name="p_strHickeySort_PID">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <returns></returns>
      public long m_lngEditAnaHickeySort(string p_strHickeySortID,  string p_strHickeySortName, string p_strHickeySort_PID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // Calls the service's m_lngEditAnaHickeySort, a different service method from the one
         // m_lngEditHickeySort uses, with the same argument order.
         return objService.m_lngEditAnaHickeySort(p_strHickeySortID, p_strHickeySortName, p_strHickeySort_PID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 分类拖入临床路径之后更改
      /// </summary>
      /// <param name="p_strHickeyID"></param>
      /// <param name="p_strHickeySortID"></param>
      /// <returns></returns>
      public long m_lngUpdateAfterHickeyClassify(string p_strHickeyID, string p_strHickeySortID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // Only the two IDs are sent; any list or tree that shows the pathway is left for the
         // caller to update.
         return objService.m_lngUpdateAfterHickeyClassify(p_strHickeyID, p_strHickeySortID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }
      
      /// <summary>
      /// 修改临床路径事件类型
      /// </summary>
      /// <param name="p_strHickeySortID">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <param name="p_strHickeySortName">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <param name="p_strHickeySort_PID">临床路径大类ID,如果是大类则"";如果小类则该大类ID</param>
      /// <returns></returns>
      public long m_lngEditEventType(string p_strHickeySortID, string p_strHickeySortName, string p_strHickeySort_PID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // Forwards to the service's m_lngEditAnaSort, not to the m_lngEditAnaHickeySort used by
         // the method above.
         return objService.m_lngEditAnaSort(p_strHickeySortID, p_strHickeySortName, p_strHickeySort_PID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 增加临床路径事件类型
      /// </summary>
      /// <param name="p_strHickeySort_PID">临床路径大类ID</param>
      /// <param name="p_strHickeySortName">类型名称</param>
      /// <param name="p_strHickeySortID">类型编码</param>
      /// <returns></returns>
      public long m_lngAddEventType(string p_strHickeySort_PID, string p_strHickeySortName, ref string p_strHickeySortID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // The argument order differs from m_lngAddHickeySort: the parent ID comes first, and the
         // sort ID comes back by reference.
         return objService.m_lngAddNewAnaHickeySort( p_strHickeySort_PID, p_strHickeySortName, ref p_strHickeySortID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 更新数据库
      /// </summary>
      /// <param name="p_strHickeySortID"></param>
      /// <returns></returns>
      public long m_lngUpdateDBAfterDelDomain(string p_strHickeySortID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // Sends only the category ID; the local tree is not changed here.
         return objService.m_lngUpdateHickeySortAfterDelServ(p_strHickeySortID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 删除临床路径类型和数据表中的内容
      /// </summary>
      /// <param name="p_strHickeySortID">临床路径编号</param>
      /// <returns></returns>
      public long m_lngDelAnaEnentType(string p_strHickeySortID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // Calls m_lngDelAnaHickeySort on the service, which is separate from the
         // m_lngDelHickeySort used by m_lngDelHickeySort.
         return objService.m_lngDelAnaHickeySort(p_strHickeySortID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 增加临床路径
      /// </summary>
      /// <param name="p_strHickeySort_ID">临床路径大类ID</param>
      /// <param name="p_strHickeyName">临床路径名称</param>
      /// <param name="p_strHickeyKey">临床路径助记符</param>
      /// <param name="p_strHickeyID">临床路径编码</param>
      /// <returns></returns>
      public long m_lngAddHickey(string p_strHickeySort_ID, string p_strHickeyName, string p_strHickeyKey, ref string p_strHickeyID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // p_strHickeyID goes by reference, so the value the service writes is handed back to the
         // caller.
         return objService.m_lngAddNewAnaHickey(p_strHickeySort_ID, p_strHickeyName, p_strHickeyKey, ref p_strHickeyID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 修改临床路径
      /// </summary>
      /// <param name="p_strHickeyID">临床路径编码</param>
      /// <param name="p_strHickeyName">临床路径名称</param>
      /// <param name="p_strHickeySort_ID">临床路径大类ID</param>
      /// <returns></returns>
      public long m_lngEditAnaHickey(string p_strHickeyID, string p_strHickeyName, string p_strHickeySort_ID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // The new name and category ID are sent together in one call.
         return objService.m_lngEditAnaHickey(p_strHickeyID, p_strHickeyName, p_strHickeySort_ID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      /// <summary>
      /// 删除临床路径
      /// </summary>
      /// <param name="p_strHickeyID">临床路径编号</param>
      /// <returns></returns>
      public long m_lngDelAnaHickey(string p_strHickeyID)
      {
         Inf_clsAnaHickeySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeySvc>();
         // Only the pathway ID identifies the record to delete.
         return objService.m_lngDelAnaHickey(p_strHickeyID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }

      #region 手术麻醉及临床领域的临床路径功能函数
      /// <summary>
      /// 显示选中类别的全部临床路径
      /// </summary>
      /// <returns></returns>
      public ArrayList m_mthGetAllHickeyByClassName(ListView.SelectedListViewItemCollection p_trvNode)
      {
         // A null collection returns null rather than an empty list, so callers must check for
         // null.
         if (p_trvNode == null)
         {
            return null;
         }
         ArrayList arrAnaHickey = new ArrayList();
         for (int i = 0; i < p_trvNode.Count; i++)
         {
            clsAnaHickey objAnaHickeySort = new clsAnaHickey();
            // Each selected item's Tag is cast to clsAnaHickey. A Tag of another type throws
            // InvalidCastException, and a null Tag adds a null entry. Entries keep the
            // collection's order.
            objAnaHickeySort = (clsAnaHickey)(p_trvNode[i]).Tag;
            arrAnaHickey.Add(objAnaHickeySort);
         }
         return arrAnaHickey;
      }

     
      /// <summary>
      ///描述：查询包含指定字符的临床路径
      /// </summary>
      /// <param name="strHickey"></param>
      /// <param name="p_objHickeyArr"></param>
      /// <returns></returns>
      public long m_mthSearchAllHickeyByHickeyName(String strHickey,ref ArrayList p_objHickeyArr)
      {
          Inf_clsAnaHickeyQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeyQuerySvc>();
          // The search text is passed on unchanged, without trimming.
          return objService.m_SearchAnaHickeyByName(strHickey, ref p_objHickeyArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }
      /// <summary>
      /// 查询记录界面中按类别查询临床路径
      /// </summary>
      /// <param name="p_trvNode"></param>
      /// <returns></returns>
      public ArrayList m_mthGetAllHickeyByNodeName(TreeNode p_trvNode)
      {
         ArrayList arrAnaHickey = new ArrayList();
         // A null node returns null, whereas any failure after this point still returns a list,
         // possibly empty.
         if (p_trvNode == null)
         {
            return null;
         }
         // Any exception, including a bad Tag cast or a missing column, is swallowed, and the list
         // built up to that point is returned.
         try
         {
            DataTable P_dtbResult = null;
            ArrayList al = new ArrayList();
            clsAnaHickeySort objHickeySort = new clsAnaHickeySort();
            objHickeySort = (clsAnaHickeySort)p_trvNode.Tag;
            // Only the chosen node's own category goes into the list; child categories are not
            // added, unlike in the breadth-first walk of m_lngGetAllHickeyItemByNodeDomain.
            al.Add(objHickeySort);
            Inf_clsAnaHickeyQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeyQuerySvc>();
            objService.m_lngGetAllAnaHickeyBySort(al, ref P_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (P_dtbResult != null)
            {
               for (int i = 0; i < P_dtbResult.Rows.Count; i++)
               {
                  clsAnaHickey objAnaHickey = new clsAnaHickey();
                  objAnaHickey.m_strHickeyID = P_dtbResult.Rows[i]["HICKEY_ID"].ToString();
                  objAnaHickey.m_strHickeyName = P_dtbResult.Rows[i]["HICKEY_NAME"].ToString();
                  objAnaHickey.m_strHickeyKey = P_dtbResult.Rows[i]["HICKEY_KEY"].ToString();
                  // m_strHickeySort_PID receives the row's HICKEYSORT_ID, the category the pathway
                  // belongs to.
                  objAnaHickey.m_strHickeySort_PID = P_dtbResult.Rows[i]["HICKEYSORT_ID"].ToString();
                  arrAnaHickey.Add(objAnaHickey);
               }
            }
         }
         catch { }
         return arrAnaHickey;
      }
      #endregion

      #region ICU生成路径所需数据
      /// <summary>
      /// 获取波形参数
      /// </summary>
      /// <param name="p_dtRecord"></param>
      /// <returns></returns>
      public long m_lngGetICUGEWaveParam(ref DataTable p_dtRecord)
      {
          Inf_clsAnaHickeyQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeyQuerySvc>();
          // The table goes by reference and is filled by the service.
          return objService.m_lngGetICUGEWaveParam(ref p_dtRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }
      /// <summary>
      /// 获取参数
      /// </summary>
      /// <param name="p_dtRecordT"></param>
      /// <param name="p_dtRecordV"></param>
      /// <returns></returns>
      public long m_lngGetICUGEParam(ref DataTable p_dtRecordT, ref DataTable p_dtRecordV)
      {
          Inf_clsAnaHickeyQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsAnaHickeyQuerySvc>();
          // Both tables go by reference in the order T then V, and the service fills them.
          return objService.m_lngGetICUGEParam(ref p_dtRecordT, ref p_dtRecordV, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
      }
      #endregion
   }
}
