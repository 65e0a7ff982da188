/*
 * Holds one Flag value, true by default, which the constructor or the setter can change.
 */
namespace jalmeDor.Ins.GZYBProjectApi.Gui {
	public class YBCustomerParameters {

        private bool flag=true;

        public YBCustomerParameters(bool flag) {
            this.flag = flag;
        }

        public YBCustomerParameters() {
        }

        public bool Flag {
            get {
                return flag;
            }
            set {
                flag = value;
            }
        }
    }
}
