using System;
using System.Collections.Generic;
using System.Drawing;

namespace jalmeDor.Ana.Control.Trend
{
    internal partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
    {
        /// <summary>
        /// 采集的所有生命参数
        /// </summary>
        /// <returns></returns>
        public override List<jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue> m_lstGetLifeParam()
        {
            List<jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue> lstValues = new List<jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue>();
            foreach (string strParaID in _m_hasParams.Keys)
            {
                foreach (jalmeDor.Ana.ValueObject.clsParamValueInfo info in ((jalmeDor.Ana.ValueObject.clsParamTypeInfo)_m_hasParams[strParaID]).m_arlValueInfo)
                {
                    jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue infoClone = new jalmeDor.Ana.ValueObject.clsAna_CollectionEqpParamValue();
                    infoClone.m_dtmOperateDate = info.m_dtmOperateTime;
                    infoClone.m_dtmParamDate = info.m_dtmParamTime;
                    infoClone.m_strParamID = strParaID;
                    infoClone.m_strParamValue = info.m_fltValue.ToString();
                    lstValues.Add(infoClone);
                }
            }
            return lstValues;
        }

        private class clsAerateSorter : System.Collections.IComparer
        {
            private static clsAerateSorter s_objSorter;
            #region IComparer 成员

            int System.Collections.IComparer.Compare(object x, object y)
            {
                jalmeDor.Ana.ValueObject.clsAnaCollectionAerateParam obj_X = x as jalmeDor.Ana.ValueObject.clsAnaCollectionAerateParam;
                jalmeDor.Ana.ValueObject.clsAnaCollectionAerateParam obj_Y = y as jalmeDor.Ana.ValueObject.clsAnaCollectionAerateParam;
                if (obj_X == null) { return obj_Y == null ? 0 : -1; }
                if (obj_Y == null) { return 1; }
                if (obj_X.m_dtOperateDate < obj_Y.m_dtOperateDate)
                { return -1; }
                else if (obj_X.m_dtOperateDate > obj_Y.m_dtOperateDate) { return 1; }
                return 0;
            }
            public static clsAerateSorter Sorter
            {
                get 
                {
                    if (s_objSorter == null)
                    { s_objSorter = new clsAerateSorter(); }
                    return s_objSorter;
                }
            }
            #endregion
        }

        public override List<string> DisplayedParamID
        {
            get
            {
                return m_lstDisplayedParamID;
            }
            set
            {
                m_lstDisplayedParamID = value;
            }
        }

        public override void m_mthUseMouseClick()
        {
            E_MouseHandler += new System.Windows.Forms.MouseEventHandler(ctlAnaesthesiaRecord_E_MouseHandler);
        }
        public override void m_mthStopMouseClick()
        {
            E_MouseHandler -= new System.Windows.Forms.MouseEventHandler(ctlAnaesthesiaRecord_E_MouseHandler);
        }


        void ctlAnaesthesiaRecord_E_MouseHandler(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_objSelectParm == null) { return; }
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.DateTime dtmNow = new jalmeDor.Base.Global.Info.clsGetCurrentTime().m_dtmDateTimeNowFromDB();
                jalmeDor.Ana.ValueObject.clsParamValueInfo objValueInfo = new jalmeDor.Ana.ValueObject.clsParamValueInfo();
                int intStartY = 22 + m_intFirstLineHeight;
                int intEndY = 22 + m_intFirstLineHeight + m_IntGridRowsCount * m_intGridSize_Y;
                this.FindForm().PointToClient(new Point(e.X, e.Y));
                int intMouseX = e.X - m_intDescWidth;
                int intDataSecond = System.Convert.ToInt32(((float)m_intTotalHours / (float)(m_intWidth - m_intDescWidth)) * intMouseX * 3600);
                System.DateTime dtmInput = m_dtmGridStart.AddSeconds(intDataSecond);
                if (dtmInput < m_dtmStart) { return; }
                float fltLineValue = intEndY - e.Y;
                float fltLineScalePer = intEndY - intStartY;
                int intInputValue = System.Convert.ToInt32(this._objSelectParm.m_fltMaxValue * (fltLineValue / fltLineScalePer));
                if ((intInputValue <= 0) || (intInputValue > _objSelectParm.m_fltMaxValue))
                { return; }
                objValueInfo.m_strShortDesc = this._objSelectParm.m_strShortDesc;
                objValueInfo.m_fltValue = intInputValue;
                objValueInfo.m_dtmOperateTime = dtmNow;
                objValueInfo.m_dtmParamTime = dtmInput;
                if (_m_hasParams.ContainsKey(this._objSelectParm.m_strParamID)) //存在参数类型，加入参数值，否则加入参数类型，并加入参数值
                {
                    m_mthAddParmaValue(this._objSelectParm.m_strParamID, this._objSelectParm.m_strShortDesc, intInputValue,
                        dtmInput, dtmNow, true, this._objSelectParm.m_intParamType);
                }
                else
                {
                    m_mthAddParams(this._objSelectParm.m_strParamID, this._objSelectParm.m_strShortDesc, this._objSelectParm.m_fltMaxValue, 
                        this._objSelectParm.m_fltMinValue, this._objSelectParm.m_clrSymbol,
                        this._objSelectParm.m_strName_chs, this._objSelectParm.m_strName_eng, null, null, this._objSelectParm.m_intParamType);
                    m_mthAddParmaValue(this._objSelectParm.m_strParamID, this._objSelectParm.m_strShortDesc, intInputValue,
                        dtmInput, dtmNow, true, this._objSelectParm.m_intParamType);                
                }
                clsEventSave objEvent = new clsEventSave();
                objEvent.m_objParmValueInfo = objValueInfo;
                if (m_blnIsHaveEvent(EnmCustomEventType.e_SaveParm))
                { this.m_mthPerformTriggerEvent(EnmCustomEventType.e_SaveParm, this, objEvent); }
            }
        }
        private void ctlAnaRecordDrawer_talrara_SizeChanged(object sender, System.EventArgs e)
        {
            if (_objAnaRecord != null)
            {
                _objAnaRecord.Width = this.Width;
                _objAnaRecord.Height = this.Height;
            }
        }
        private bool m_blnIsHaveEvent(EnmCustomEventType eventType)
        {
            if (_objAnaRecord == null) { return false; }
            return _objAnaRecord.m_blnIsHaveEvent(eventType);
        }
        private void m_mthPerformTriggerEvent(EnmCustomEventType eventType, object sender, System.EventArgs e)
        {
            if (_objAnaRecord != null)
            { _objAnaRecord.m_mthOnTriggerEvent(eventType, sender, e); }
        }


        private enum enmMouseEventType
        {
            Click,
            DoubleClick,
            MoveOn,
            DragMoveOver,
            MouseUp
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                { components.Dispose(); }

                m_penControlBorder.Dispose();
                m_penMainLine.Dispose();
                m_penValueLine.Dispose();
                m_bruStringBlack.Dispose();
                m_bruSymbol.Dispose();
                m_fntBig.Dispose();
                m_fntSmall.Dispose();

            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ttpTextInfo = new System.Windows.Forms.ToolTip(this.components);
            this.m_lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ttpTextInfo
            // 
            this.m_ttpTextInfo.AutomaticDelay = 200;
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.AutoSize = true;
            this.m_lblInfo.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblInfo.Location = new System.Drawing.Point(0, 208);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(0, 19);
            this.m_lblInfo.TabIndex = 1;
            this.m_lblInfo.Visible = false;
            // 
            // ctlAnaRecordDrawer_talrara
            // 
            this.SizeChanged += new System.EventHandler(this.ctlAnaRecordDrawer_talrara_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.m_picRecord_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_picRecord_MouseDown);
            this.MouseLeave += new System.EventHandler(this.m_picRecord_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_picRecord_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_picRecord_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
