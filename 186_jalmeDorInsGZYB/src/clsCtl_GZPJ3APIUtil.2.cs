/*
 * Runs external business functions through one shared interface handle and copies their result
 * sets into info objects. Each call follows the same order: m_intBeforeDoFunction, then
 * m_intDoFunction with a function code, input fields and optional table rows, then for each result
 * set m_intSetResultset, getrowcount on m_intPinterface and m_intGetReturnValueByName with a map
 * of field name to size. One private lookup finds business records by a single chosen field. One
 * public call submits a compute-and-save request with fee rows and reads back a serial number and
 * a pay breakdown. Five public lookups pass one name-value pair and a fee batch to
 * m_MZPT_ChargeReturn_GetPatientInfo. Each method returns -1 as soon as a step fails and 1
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using jalmeDor;
namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_GZPJ3APIUtil
    {
        /// <summary>
        /// Sends BIZH131102 with one caller-chosen field plus four fixed fields. It reads every
        /// bizinfo row into p_lstBizInfo, and reads personinfo only when bizinfo has exactly one
        /// row. A bizinfo row count of zero or below reads nothing, returns 1 with an empty list
        /// and leaves p_objPersonInfo null.
        /// </summary>
        private int m_MZPT_Charge_GetPatientInfo( String[] p_strFirstParaNameAndValue, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo )
        {
            // Both outputs are set before any check, so an early -1 gives an empty list and a null
            // person rather than unassigned values.
            p_lstBizInfo = new List<clsGZPJ3MZChargeGetOutParaBizInfo>();
            p_objPersonInfo = null;
            // A negative result from the pre-call check stops the method before any function is
            // sent.
            if ( this.m_intBeforeDoFunction() < 0 )
            {
                return -1;
            }

            String strFunName = "BIZH131102";
            Dictionary<String, string> strDicInpara = new Dictionary<String, string>();
            // Element 0 is the field name and element 1 its value, so the array needs at least two
            // entries. The name must not be oper_flag, biz_type, hjalriria_id or treatment_type, or
            // the matching Add below throws ArgumentException for a duplicate key.
            strDicInpara.Add( p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1] );
            // oper_flag is always "2". The other three values are read from this object's fields
            // when the call is made, not from the arguments.
            strDicInpara.Add( "oper_flag", "2" );
            strDicInpara.Add( "biz_type", this.m_strBizType );
            strDicInpara.Add( "hjalriria_id", this.m_strHjalririaID );
            strDicInpara.Add( "treatment_type", this.m_strTreatmentType );
            // Null for the third argument means no table rows are sent with this function, unlike
            // the feeinfo table in m_MZPT_Charge_ComputeAndSave.
            if (this.m_intDoFunction(strFunName, strDicInpara, null) < 0)
            {
                return -1;
            }
            // bizinfo has to be the selected result set before getrowcount, because getrowcount is
            // given only the interface handle and no set name.
            int intRes = this.m_intSetResultset( "bizinfo" );
            if ( intRes < 0 )
            {
                return -1;
            }
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount( this.m_intPinterface );
            // Both branches below use this field-to-size map. Every key that is later read from
            // strDicOutVar is listed here, and the single-row branch adds total_fee to it.
            Dictionary<String, int> strDicFieldSize = new Dictionary<string, int>();
            strDicFieldSize.Add("hjalriria_id",20);
            strDicFieldSize.Add( "biz_type", 2 );
            strDicFieldSize.Add( "center_id", 6 );
            strDicFieldSize.Add( "indi_id", 20 );
            strDicFieldSize.Add( "name", 20 );
            strDicFieldSize.Add( "sex", 1 );
            strDicFieldSize.Add( "idcard", 25 );
            strDicFieldSize.Add( "corp_id", 20 );
            strDicFieldSize.Add( "corp_name", 50 );
            strDicFieldSize.Add( "treatment_type", 6 );
            strDicFieldSize.Add( "reg_date", 8 );
            strDicFieldSize.Add( "reg_staff", 8 );
            strDicFieldSize.Add( "reg_man", 10 );
            strDicFieldSize.Add( "reg_flag", 1 );
            strDicFieldSize.Add( "begin_date", 8 );
            strDicFieldSize.Add( "reg_info", 10 );
            strDicFieldSize.Add( "in_dept", 10 );
            strDicFieldSize.Add( "in_dept_name", 20 );
            strDicFieldSize.Add( "in_area", 10 );
            strDicFieldSize.Add( "in_area_name", 20 );
            strDicFieldSize.Add( "in_bed", 10 );
            strDicFieldSize.Add( "patient_id", 20 );
            strDicFieldSize.Add( "in_disease", 20 );
            strDicFieldSize.Add( "disease", 1000 );
            strDicFieldSize.Add( "ic_flag", 1 );
            strDicFieldSize.Add( "remark", 500 );

            // The row count picks the path. Exactly 1 reads one record with total_fee and then
            // personinfo. More than 1 loops over the records without total_fee and without
            // personinfo. Zero or negative skips both branches.
            if ( intRowCount == 1 )
            {
                // total_fee is requested only for a single row, so records from the multi-row loop
                // never get m_str_total_fee assigned here.
                strDicFieldSize.Add( "total_fee", 12 );
                Dictionary<String, String> strDicOutVar;
                intRes = this.m_intGetReturnValueByName( "bizinfo", strDicFieldSize, out strDicOutVar );
                if ( intRes < 0 )
                {
                    this.LogErr( "获取bizinfo门诊业务信息失败！Error:" + m_strCurErrMsg );
                    return -1;
                }
                clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                objBizInfo.m_str_hjalriria_id = strDicOutVar[ "hjalriria_id" ];
                objBizInfo.m_str_biz_type = strDicOutVar[ "biz_type" ];
                objBizInfo.m_str_center_id = strDicOutVar[ "center_id" ];
                objBizInfo.m_str_indi_id = strDicOutVar[ "indi_id" ];
                objBizInfo.m_str_name = strDicOutVar[ "name" ];
                objBizInfo.m_str_sex = strDicOutVar[ "sex" ];
                objBizInfo.m_str_idcard = strDicOutVar[ "idcard" ];
                objBizInfo.m_str_corp_id = strDicOutVar[ "corp_id" ];
                objBizInfo.m_str_corp_name = strDicOutVar[ "corp_name" ];
                objBizInfo.m_str_treatment_type = strDicOutVar[ "treatment_type" ];
                objBizInfo.m_str_reg_date = strDicOutVar[ "reg_date" ];
                objBizInfo.m_str_reg_staff = strDicOutVar[ "reg_staff" ];
                objBizInfo.m_str_reg_man = strDicOutVar[ "reg_man" ];
                objBizInfo.m_str_reg_flag = strDicOutVar[ "reg_flag" ];
                objBizInfo.m_str_begin_date = strDicOutVar[ "begin_date" ];
                objBizInfo.m_str_reg_info = strDicOutVar[ "reg_info" ];
                objBizInfo.m_str_in_dept = strDicOutVar[ "in_dept" ];
                objBizInfo.m_str_in_dept_name = strDicOutVar[ "in_dept_name" ];
                objBizInfo.m_str_in_area = strDicOutVar[ "in_area" ];
                objBizInfo.m_str_in_area_name = strDicOutVar[ "in_area_name" ];
                objBizInfo.m_str_in_bed = strDicOutVar[ "in_bed" ];
                objBizInfo.m_str_patient_id = strDicOutVar[ "patient_id" ];
                objBizInfo.m_str_in_disease = strDicOutVar[ "in_disease" ];
                objBizInfo.m_str_disease = strDicOutVar[ "disease" ];
                objBizInfo.m_str_ic_flag = strDicOutVar[ "ic_flag" ];
                objBizInfo.m_str_remark = strDicOutVar[ "remark" ];
                objBizInfo.m_str_total_fee = strDicOutVar[ "total_fee" ];
                // The record goes into the list before personinfo is read. A personinfo failure
                // therefore returns -1 with this record still in p_lstBizInfo.
                p_lstBizInfo.Add( objBizInfo );

                // Switching to personinfo ends the bizinfo reads, so everything needed from
                // bizinfo must be taken before this line.
                intRes = this.m_intSetResultset( "personinfo" );
                if ( intRes < 0 )
                {
                    return -1;
                }
                // When personinfo has no rows, p_objPersonInfo stays null and the method still
                // returns 1.
                intRowCount = clsGZPJ3APIDLLFun.getrowcount( this.m_intPinterface );
                if ( intRowCount > 0 )
                {
                    Dictionary<String, int> strDicFieldSizePi = new Dictionary<string, int>();
                    strDicFieldSizePi.Add( "indi_id", 20 );
                    strDicFieldSizePi.Add( "name", 20 );
                    strDicFieldSizePi.Add( "sex", 10 );
                    strDicFieldSizePi.Add( "pers_identity", 30 );
                    strDicFieldSizePi.Add( "pers_status", 10 );
                    strDicFieldSizePi.Add( "office_grade", 3 );
                    strDicFieldSizePi.Add( "idcard", 25 );
                    strDicFieldSizePi.Add( "telephone", 25 );
                    strDicFieldSizePi.Add( "birthday", 10 );
                    strDicFieldSizePi.Add( "post_code", 10 );
                    strDicFieldSizePi.Add( "corp_id", 20 );
                    strDicFieldSizePi.Add( "corp_name", 50 );
                    strDicFieldSizePi.Add( "last_balance", 20 );
                    Dictionary<String, String> strDicOutVarPi;
                    intRes = this.m_intGetReturnValueByName( "personinfo", strDicFieldSizePi, out strDicOutVarPi );
                    if ( intRes < 0 )
                    {
                        this.LogErr( "获取personinfo个人信息失败！Error:" + m_strCurErrMsg );
                        return -1;
                    }
                    // The row count is read a second time after the values are fetched. The person
                    // object is built only if that count is still positive; otherwise it stays
                    // null even though the fetch succeeded.
                    intRowCount = clsGZPJ3APIDLLFun.getrowcount( this.m_intPinterface );
                    if ( intRowCount > 0 )
                    {
                        p_objPersonInfo = new clsGZPJ3PersonInfo();
                        p_objPersonInfo.m_str_indi_id = strDicOutVarPi[ "indi_id" ];
                        p_objPersonInfo.m_str_name = strDicOutVarPi[ "name" ];
                        p_objPersonInfo.m_str_sex = strDicOutVarPi[ "sex" ];
                        p_objPersonInfo.m_str_pers_identity = strDicOutVarPi[ "pers_identity" ];
                        p_objPersonInfo.m_str_pers_status = strDicOutVarPi[ "pers_status" ];
                        p_objPersonInfo.m_str_office_grade = strDicOutVarPi[ "office_grade" ];
                        p_objPersonInfo.m_str_idcard = strDicOutVarPi[ "idcard" ];
                        p_objPersonInfo.m_str_telephone = strDicOutVarPi[ "telephone" ];
                        p_objPersonInfo.m_str_birthday = strDicOutVarPi[ "birthday" ];
                        p_objPersonInfo.m_str_post_code = strDicOutVarPi[ "post_code" ];
                        p_objPersonInfo.m_str_corp_id = strDicOutVarPi[ "corp_id" ];
                        p_objPersonInfo.m_str_corp_name = strDicOutVarPi[ "corp_name" ];
                        p_objPersonInfo.m_str_last_balance = strDicOutVarPi[ "last_balance" ];
                    }
                }
            }
            else if ( intRowCount > 1 )
            {
                // Each pass reads the current row and then calls nextrow, repeating while nextrow
                // returns a positive value. The guard above ensures the count was over 1 before
                // the first read. If nextrow returns positive twice and then zero, three records
                // are added.
                do
                {
                    Dictionary<String, string> strDicOutVar;
                    // This reuses the map without total_fee, because total_fee is only added in
                    // the single-row branch.
                    intRes = this.m_intGetReturnValueByName( "bizinfo", strDicFieldSize, out strDicOutVar );
                    if ( intRes < 0 )
                    {
                        // A failed read partway through returns -1 and keeps the records already
                        // added to p_lstBizInfo.
                        this.LogErr( "获取bizifno门诊业务信息失败！Error:" + m_strCurErrMsg );
                        return -1;
                    }
                    clsGZPJ3MZChargeGetOutParaBizInfo objBizInfo = new clsGZPJ3MZChargeGetOutParaBizInfo();
                    objBizInfo.m_str_hjalriria_id = strDicOutVar[ "hjalriria_id" ];
                    objBizInfo.m_str_biz_type = strDicOutVar[ "biz_type" ];
                    objBizInfo.m_str_center_id = strDicOutVar[ "center_id" ];
                    objBizInfo.m_str_indi_id = strDicOutVar[ "indi_id" ];
                    objBizInfo.m_str_name = strDicOutVar[ "name" ];
                    objBizInfo.m_str_sex = strDicOutVar[ "sex" ];
                    objBizInfo.m_str_idcard = strDicOutVar[ "idcard" ];
                    objBizInfo.m_str_corp_id = strDicOutVar[ "corp_id" ];
                    objBizInfo.m_str_corp_name = strDicOutVar[ "corp_name" ];
                    objBizInfo.m_str_treatment_type = strDicOutVar[ "treatment_type" ];
                    objBizInfo.m_str_reg_date = strDicOutVar[ "reg_date" ];
                    objBizInfo.m_str_reg_staff = strDicOutVar[ "reg_staff" ];
                    objBizInfo.m_str_reg_man = strDicOutVar[ "reg_man" ];
                    objBizInfo.m_str_reg_flag = strDicOutVar[ "reg_flag" ];
                    objBizInfo.m_str_begin_date = strDicOutVar[ "begin_date" ];
                    objBizInfo.m_str_reg_info = strDicOutVar[ "reg_info" ];
                    objBizInfo.m_str_in_dept = strDicOutVar[ "in_dept" ];
                    objBizInfo.m_str_in_dept_name = strDicOutVar[ "in_dept_name" ];
                    objBizInfo.m_str_in_area = strDicOutVar[ "in_area" ];
                    objBizInfo.m_str_in_area_name = strDicOutVar[ "in_area_name" ];
                    objBizInfo.m_str_in_bed = strDicOutVar[ "in_bed" ];
                    objBizInfo.m_str_patient_id = strDicOutVar[ "patient_id" ];
                    objBizInfo.m_str_in_disease = strDicOutVar[ "in_disease" ];
                    objBizInfo.m_str_disease = strDicOutVar[ "disease" ];
                    objBizInfo.m_str_ic_flag = strDicOutVar[ "ic_flag" ];
                    objBizInfo.m_str_remark = strDicOutVar[ "remark" ];
                    p_lstBizInfo.Add( objBizInfo );
                } while ( clsGZPJ3APIDLLFun.nextrow( this.m_intPinterface ) > 0 );
            }
            // Success is reported whether or not any bizinfo rows were found, so callers must
            // check the list and the person for emptiness.
            return 1;
        }

        /// <summary>
        /// Sends BIZH131104 with registration fields, an optional clinic apply record and optional
        /// fee rows. It returns the serial number from bizinfo and the pay breakdown from payinfo.
        /// p_objChargeSaveInParaInfo is dereferenced unconditionally, so passing null throws
        /// NullReferenceException.
        /// </summary>
        public int m_MZPT_Charge_ComputeAndSave( clsGZPJ3MZChargeSaveInParaInfo p_objChargeSaveInParaInfo, 
            clsGZPJ3MZPTClinicapplyInfo p_objGZPJ3ClinicapplyInfo, 
            List<clsGZPJ3RegisterInParaFeeInfo> p_lstFeeInfo, 
            out String p_str_serial_no, out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo )
        {
            // These defaults, an empty serial number and a null pay object, are what the caller
            // gets when the matching result set has no rows.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;
            if ( this.m_intBeforeDoFunction() < 0 )
            {
                return -1;
            }

            String strFunName = "BIZH131104";
            Dictionary<String, String> strDicInpara = new Dictionary<String, String>();
            // center_id, hjalriria_id, biz_type and treatment_type come from this object's fields,
            // and oper_flag is fixed at "2". Every other field is copied from
            // p_objChargeSaveInParaInfo.
            strDicInpara.Add( "oper_flag", "2" );
            strDicInpara.Add( "center_id", this.m_strCenterID );
            strDicInpara.Add( "hjalriria_id", this.m_strHjalririaID );
            strDicInpara.Add( "serial_no", p_objChargeSaveInParaInfo.m_str_serial_no );
            strDicInpara.Add( "indi_id", p_objChargeSaveInParaInfo.m_str_indi_id );
            strDicInpara.Add( "biz_type", this.m_strBizType );
            strDicInpara.Add( "treatment_type", this.m_strTreatmentType );
            strDicInpara.Add( "in_disease", p_objChargeSaveInParaInfo.m_str_in_disease );
            strDicInpara.Add( "reg_staff", p_objChargeSaveInParaInfo.m_str_reg_staff );
            strDicInpara.Add( "reg_man", p_objChargeSaveInParaInfo.m_str_reg_man );
            strDicInpara.Add( "reg_date", p_objChargeSaveInParaInfo.m_str_reg_date );
            strDicInpara.Add( "last_balance", p_objChargeSaveInParaInfo.m_str_last_balance );
            strDicInpara.Add( "save_flag", p_objChargeSaveInParaInfo.m_str_save_flag );
            strDicInpara.Add( "in_dept", p_objChargeSaveInParaInfo.m_str_in_dept );
            strDicInpara.Add( "in_dept_name", p_objChargeSaveInParaInfo.m_str_in_dept_name );
            // The apply fields are sent only when a clinic apply record is given. apply_hjalriria
            // is always this hjalriria's own ID, and apply_content is the fixed value "110".
            if ( p_objGZPJ3ClinicapplyInfo != null )
            {
                strDicInpara.Add( "serial_apply" , p_objGZPJ3ClinicapplyInfo.m_str_serial_apply );
                strDicInpara.Add( "apply_hjalriria" , this.m_strHjalririaID );
                strDicInpara.Add( "apply_content", "110" );
            }

            // The table map stays null when p_lstFeeInfo is null or empty, so the function is then
            // sent without a feeinfo table.
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>> p_objTableRows = null;
            if ( p_lstFeeInfo != null && p_lstFeeInfo.Count > 0 )
            {
                p_objTableRows = new Dictionary<string, List<Dictionary<string, string>>>();
                List<Dictionary<string, string>> lstDicIn = new List<Dictionary<string, string>>();
                Dictionary<string, string> dicIn;
                // Each fee item becomes one dictionary of 17 keys, kept in list order. Two fee
                // items, for example, produce a feeinfo list of two dictionaries.
                foreach ( clsGZPJ3RegisterInParaFeeInfo objFeeInfo in p_lstFeeInfo )
                {
                    dicIn = new Dictionary<string, string>();
                    dicIn.Add( "medi_item_type", objFeeInfo.m_str_medi_item_type );
                    dicIn.Add( "his_item_code", objFeeInfo.m_str_his_item_code );
                    dicIn.Add( "his_item_name", objFeeInfo.m_str_his_item_name );
                    dicIn.Add( "model", objFeeInfo.m_str_model );
                    dicIn.Add("factory", objFeeInfo.m_str_factory);
                    dicIn.Add( "standard", objFeeInfo.m_str_standard );
                    dicIn.Add( "fee_date", objFeeInfo.m_str_fee_date );
                    dicIn.Add( "input_date", objFeeInfo.m_str_input_date );
                    dicIn.Add( "unit", objFeeInfo.m_str_unit );
                    dicIn.Add( "price", objFeeInfo.m_str_price );
                    dicIn.Add( "dosage", objFeeInfo.m_str_dosage );
                    dicIn.Add( "money", objFeeInfo.m_str_money );
                    dicIn.Add( "recipe_no", objFeeInfo.m_str_recipe_no );
                    dicIn.Add( "doctor_no", objFeeInfo.m_str_doctor_no );
                    dicIn.Add( "doctor_name", objFeeInfo.m_str_doctor_name );
                    dicIn.Add( "hos_serial", objFeeInfo.m_str_hos_serial );
                    // range_flag is filled from m_str_limitdrugstate, the one key whose name does
                    // not match its source field.
                    dicIn.Add( "range_flag", objFeeInfo.m_str_limitdrugstate );
                    lstDicIn.Add( dicIn );
                }
                // All fee rows go under the single table name feeinfo.
                p_objTableRows.Add( "feeinfo", lstDicIn );
            }

            // The scalar inputs and the fee table are sent together in one call.
            if ( this.m_intDoFunction( strFunName, strDicInpara, p_objTableRows ) < 0 )
            {
                return -1;
            }

            int intRes = this.m_intSetResultset( "bizinfo" );
            if ( intRes < 0 )
            {
                return -1;
            }
            // serial_no is assigned only when bizinfo has rows, and only one row's value is read.
            int intRowCount = clsGZPJ3APIDLLFun.getrowcount( this.m_intPinterface );
            if ( intRowCount > 0 )
            {
                Dictionary<String, int> strDicFieldSize = new Dictionary<string,int>();
                strDicFieldSize.Add( "serial_no", 18 );
                Dictionary<String, String> strDicOutVar;
                intRes = this.m_intGetReturnValueByName( "bizinfo", strDicFieldSize, out strDicOutVar );
                if ( intRes < 0 )
                {
                    this.LogErr( "获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg );
                    return -1;
                }
                p_str_serial_no = strDicOutVar[ "serial_no" ];
            }

            // payinfo is read even when bizinfo was empty. A failure from here on returns -1 while
            // p_str_serial_no may already hold a value.
            intRes =  this.m_intSetResultset( "payinfo" );
            if ( intRes < 0 )
            {
                return -1;
            }
            intRowCount = clsGZPJ3APIDLLFun.getrowcount( this.m_intPinterface );
            if ( intRowCount > 0 )
            {
                // Sixteen fields are requested. hjalriria_id is sized 20, serial_no 18, and each
                // of the other fourteen is sized 12.
                Dictionary<String, int> strDicFieldSize = new Dictionary<string,int>();
                strDicFieldSize.Add( "hjalriria_id" , 20 );
                strDicFieldSize.Add( "serial_no", 18 );
                strDicFieldSize.Add( "zyzje" , 12 );
                strDicFieldSize.Add( "sbzfje" , 12 );
                strDicFieldSize.Add( "zhzfje" , 12 );
                strDicFieldSize.Add( "bfxmzfje" , 12 );
                strDicFieldSize.Add( "qfje" , 12 );
                strDicFieldSize.Add( "grzfje1" , 12 );
                strDicFieldSize.Add( "grzfje2" , 12 );
                strDicFieldSize.Add( "grzfje3" , 12 );
                strDicFieldSize.Add( "cxzfje" , 12 );
                strDicFieldSize.Add( "yyfdje" , 12 );
                strDicFieldSize.Add( "cash_pay_com" , 12 );
                strDicFieldSize.Add( "acct_pay_com" , 12 );
                strDicFieldSize.Add( "cash_pay_own" , 12 );
                strDicFieldSize.Add( "acct_pay_own" , 12 );
                Dictionary<String, String> strDicOutVar;
                intRes = this.m_intGetReturnValueByName( "payinfo", strDicFieldSize, out strDicOutVar );
                if ( intRes < 0 )
                {
                    this.LogErr( "获取payinfo支付信息失败！Error:" + m_strCurErrMsg );
                    return -1;
                }
                // The pay object is created only when payinfo has rows. Otherwise it stays null
                // and the method still returns 1.
                p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                p_objRegisterOutParaPayInfo.m_str_hjalriria_id = strDicOutVar[ "hjalriria_id" ];
                p_objRegisterOutParaPayInfo.m_str_serial_no = strDicOutVar[ "serial_no" ];
                p_objRegisterOutParaPayInfo.m_str_zyzje = strDicOutVar[ "zyzje" ];
                p_objRegisterOutParaPayInfo.m_str_sbzfje = strDicOutVar[ "sbzfje" ];
                p_objRegisterOutParaPayInfo.m_str_zhzfje = strDicOutVar[ "zhzfje" ];
                p_objRegisterOutParaPayInfo.m_str_bfxmzfje = strDicOutVar[ "bfxmzfje" ];
                p_objRegisterOutParaPayInfo.m_str_qfje = strDicOutVar[ "qfje" ];
                p_objRegisterOutParaPayInfo.m_str_grzfje1 = strDicOutVar[ "grzfje1" ];
                p_objRegisterOutParaPayInfo.m_str_grzfje2 = strDicOutVar[ "grzfje2" ];
                p_objRegisterOutParaPayInfo.m_str_grzfje3 = strDicOutVar[ "grzfje3" ];
                p_objRegisterOutParaPayInfo.m_str_cxzfje = strDicOutVar[ "cxzfje" ];
                p_objRegisterOutParaPayInfo.m_str_yyfdje = strDicOutVar[ "yyfdje" ];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_com = strDicOutVar[ "cash_pay_com" ];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_com = strDicOutVar[ "acct_pay_com" ];
                p_objRegisterOutParaPayInfo.m_str_cash_pay_own = strDicOutVar[ "cash_pay_own" ];
                p_objRegisterOutParaPayInfo.m_str_acct_pay_own = strDicOutVar[ "acct_pay_own" ];
            }
            return 1;
        }
        /// <summary>
        /// Passes the pair serial_no and p_strSerialno, together with the fee batch, to
        /// m_MZPT_ChargeReturn_GetPatientInfo and returns its result and outputs unchanged.
        /// </summary>
        public int m_MZPT_ChargeReturn_GetPatientBySerialno(
            String p_strSerialno,
             String p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo )
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            return this.m_MZPT_ChargeReturn_GetPatientInfo( new String[] { "serial_no", p_strSerialno } ,p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo );
        }
        /// <summary>
        /// Like the serial number lookup, but the name-value pair is indi_id and p_strIndiID.
        /// </summary>
        public int m_MZPT_ChargeReturn_GetPatientByIndiID(
            String p_strIndiID,
             String p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo )
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            return this.m_MZPT_ChargeReturn_GetPatientInfo( new String[] { "indi_id", p_strIndiID },p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo );
        }
        /// <summary>
        /// Like the serial number lookup, but the name-value pair is name and p_strName.
        /// </summary>
        public int m_MZPT_ChargeReturn_GetPatientByName(
            String p_strName,
            String p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo )
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            return this.m_MZPT_ChargeReturn_GetPatientInfo( new String[] { "name", p_strName } ,p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo );
        }
        /// <summary>
        /// Like the serial number lookup, but the name-value pair is idcard and p_strIdcard.
        /// </summary>
        public int m_MZPT_ChargeReturn_GetPatientByIdcard(
            String p_strIdcard,
            String p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo )
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            return this.m_MZPT_ChargeReturn_GetPatientInfo( new String[] { "idcard", p_strIdcard }, p_str_fee_batch,out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo );
        }
        /// <summary>
        /// Like the serial number lookup, but the name-value pair is ic_no and p_strIcno.
        /// </summary>
        public int m_MZPT_ChargeReturn_GetPatientByIcno(
            String p_strIcno,
            String p_str_fee_batch,
            out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo,
            out clsGZPJ3PersonInfo p_objPersonInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeebatchInfo> p_lstChargeReturnOutParaFeebatchInfo,
            out List<clsGZPJ3MZChargeReturnOutParaFeeInfo> p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo )
        {
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            p_lstChargeReturnOutParaFeebatchInfo = null;
            p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo = null;
            return this.m_MZPT_ChargeReturn_GetPatientInfo( new String[] { "ic_no", p_strIcno },p_str_fee_batch, out p_lstBizInfo, out p_objPersonInfo, out p_lstChargeReturnOutParaFeebatchInfo, out p_lstGZPJ3MZPTChargeReturnOutParaFeeInfo );
        }
    }
}
