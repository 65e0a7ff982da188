namespace jalmeDor.Ins.SDJNYB.Gui.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<!DOCTYPE html>\r\n      <html>\r\n      <head>\r\n      <meta charset=\"utf-8\" />\r\n  " +
            "    <style>@charset \"UTF-8\";\r\nhtml,\r\nbody,\r\nh1,\r\nh2,\r\nh3,\r\nh4,\r\nh5,\r\nh6,\r\np,\r\nb" +
            "lockquote {\r\n  margin: 0;\r\n  padding: 0;\r\n  font-weight: normal;\r\n}\r\n\r\n\r\nbody {\r\n " +
            " font-family: \"Microsoft YaHei\",\"Segoe UI\", Roboto, \"Helvetica Neue\", Helvetica, " +
            "\"PingFang SC\", \"Hiragino Sans GB\",  SimSun, sans-serif;\r\n  font-size: 12px;\r\n  line-he" +
            "ight: 20px;\r\n  color: #393838;\r\n}\r\n\r\ntable {\r\nmargin: 0px;\r\nborder-right: 1px solid #d" +
            "dd;\r\nborder-bottom: 1px solid #ddd;\r\nborder-collapse:collapse;\r\n}\r\n\r\ntd,\r\nth {\r\nborder-" +
            "left: 1px solid #ddd;\r\nborder-top: 1px solid #ddd;\r\n  padding: 3px 3px;\r\n}\r\n\r\nth {\r\n  " +
            "padding: 5px 15px;\r\n}\r\n\r\na, a:link, a:visited {\r\n  color: #34495e;\r\n  text-decoratio" +
            "n: none;\r\n}\r\n\r\na:hover, a:focus {\r\n  color: #59d69d;\r\n  text-decoration: none;\r\n}\r\n\r\na" +
            " img {\r\n  border: none;\r\n}\r\n\r\np {\r\n  padding-left: 10px;\r\n  margin-bottom: 9px;\r\n}\r\n\r\n" +
            "h1,\r\nh2,\r\nh3,\r\nh4,\r\nh5,\r\nh6 {\r\n  color: #404040;\r\n  line-height: 34px;\r\n}\r\n\r\nh2 {\r\n " +
            " font-size: 24px;\r\n  padding-top: 10px;\r\n  padding-bottom: 10px;\r\n  \r\n}\r\n\r\nh3 {\r\n  cle" +
            "ar: both;\r\n  font-weight: 400;\r\n  margin-top: 15px;\r\n  margin-bottom: 20px;\r\n  border-le" +
            "ft: 3px solid #59d69d;\r\n  padding-left: 8px;\r\n  font-size: 15px;\r\n}\r\n\r\n\r\nhr {\r\n  margin: 0" +
            " 0 19px;\r\n  border: 0;\r\n  border-bottom: 1px solid #ccc;\r\n}\r\n\r\n* {\r\n  -webkit-print-color" +
            "-adjust: exact;\r\n}\r\n\r\nhtml,\r\nbody {\r\n\theight: 100%;  \r\n}\r\n\r\n.content-right {\r\n  max-width" +
            ": 100%;\r\n  padding-left: 3px;\r\n  padding-top: 3px;\r\n}\r\n.content-right h2:target {\r\n  padding" +
            "-top: 8px;\r\n}\r\n\r\nbody > p {\r\n  margin-left: 3px;\r\n}\r\n\r\nbody > table {\r\n  margin-left: 3p" +
            "x;\r\n}\r\n\r\nbody > pre {\r\n  margin-left: 3px;\r\n}\r\n\r\n.g-doc {\r\n  width:100%;\r\n\r\n}\r\n\r\n.m-foo" +
            "ter {\r\n  border-top: 1px solid #ddd;\r\n  padding-top: 16px;\r\n  padding-bottom: 16px;\r\n  fon" +
            "t-size:13px;\r\n  color:#f0efef;\r\n}\r\n\r\n.prompt_message { \r\n\twidth: 150px;\r\n\theight: 80px;" +
            "\t\r\n\tline-height:80px;\r\n\ttext-align:center;\r\n\tposition: fixed;\r\n\tleft: 0%;\r\n\ttop: 0%;\r\n" +
            "\tcolor:#5e5e5e;\r\n\toverflow:hidden;\r\n\tfont-size:13px;\r\n\tdisplay: none; \r\n\t\r\n\tborder: 3px so" +
            "lid #59d69d; \r\n\tbackground-color: white; \r\n\tz-index:1002;   \r\n} \r\n</style>\r\n   <script" +
            ">\r\n\r\n   function prompt(message){\r\n\tsetTimeout(\"prompt_div.style.display=\'none\'\",1000)" +
            "\r\n    document.getElementById(\'prompt_div\').style.display=\'block\';\r\n\tif(message == null){" +
            "\r\n\t\tdocument.getElementById(\'prompt_div\').innerHTML = \"操作成功\";\r\n\t}else{\r\n\t\tdocument.getEl" +
            "ementById(\'prompt_div\').innerHTML = message;\r\n\t}\r\n   }\r\n   \r\n   function calcTotal(table" +
            "_id,column){//合计，表格对象，对哪一列进行合计，第一列从0开始\r\n\t\tvar table=document.getElementById" +
            "(table_id);\r\n        var trs=table.getElementsByTagName(\'tr\');\r\n        var start=1,//忽" +
            "略第一行的表头\r\n        end=trs.length-1;//忽略最后合计的一行\r\n        var total=0;\r\n        " +
            "for(var i=start;i<end;i++){\r\n            var td=trs[i].getElementsByTagName(\'td\')[column];" +
            "\r\n            var t=parseFloat(td.innerHTML);\r\n            if(t&&t>0)total+=t;\r\n        }" +
            "\r\n        trs[end].getElementsByTagName(\'td\')[column].innerHTML=total.toFixed(3);\r\n    }\r\n" +
            "\t\r\n\t//鼠标点击选择行时候变色\r\n\tfunction change(flag) {\r\n\t\tvar oObj = window.event.srcEleme" +
            "nt;\r\n\t\tif(oObj.tagName.toLowerCase() == \"td\"){   \r\n\t\t\tvar oTr = oObj.parentNode;   \r\n\t\t" +
            "\tif(!oTr.tag){\r\n\t\t\t\toTr.style.backgroundColor=\"\";\r\n\t\t\t\t//当前选中行的背景色\r\n\t\t\t\toTr.s" +
            "tyle.backgroundColor = \"#fbf7e0\";\r\n\t\t\t\toTr.tag=true;\r\n\t\t\t}else{\r\n\t\t\t\t//falg=2表示是" +
            "偶数行\r\n\t\t\t\tif(flag==2){\r\n\t\t\t\t\toTr.style.backgroundColor=\"f4f7f6\"; \r\n\t\t\t\t}else{\r" +
            "\n\t\t\t\t\toTr.style.backgroundColor=\"\"; \r\n\t\t\t\t}\r\n\t\t\t\toTr.tag=false;\r\n\t\t\t}\t\t\t\r\n\t" +
            "\t}\r\n\t}\r\n   </script> \r\n</head>\r\n<body>\r\n\t<div class=\"g-doc\">\r\n\t\t<div id=\"result\" c" +
            "lass=\"content-right\">\r\n\t\t\t#{table}\r\n\t\t</div>\r\n\t</div>\r\n</body>\r\n</html>")]
        public string html_template {
            get {
                return ((string)(this["html_template"]));
            }
            set {
                this["html_template"] = value;
            }
        }
    }
}
