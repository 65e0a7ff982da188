/*
 * Describes one interface entry as plain strings: identifiers, data-structure text, its group, and
 * how to reach a server (address, port, account, password, name, type, request method, content
 * type). All start empty, so an unset port or method reads as an empty string. Nothing here parses
 * the port or checks the method.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{

    //通用接口
    [Serializable()]
    public class clsInsGeneralVO : clsJALMEDOR_BaseVO
    {
        public string strDataStruct = string.Empty;
        public string strInterfaceID = string.Empty;
        public string strDataType = string.Empty;
        public string strFunctionName = string.Empty;
        public string strGroupID = string.Empty;
        public string strGroupName = string.Empty;
        public string strServerAddress = string.Empty;
        public string strServerAccount = string.Empty;
        public string strServerPassword = string.Empty;
        public string strServerPort = string.Empty;
        public string strServerName = string.Empty;
        public string strServerType = string.Empty;
        public string strRequestMethod = string.Empty;
        public string strContentType = string.Empty;
        public string strDataStructDetail = string.Empty;
        public string strHjalririaId = string.Empty;
    }
}
