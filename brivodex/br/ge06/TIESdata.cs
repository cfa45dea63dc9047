using System;

namespace brivodex.br.ge06 {
    public class TIESdata {
        private bool isAuthenticated;
        private bool isAuthorized;
        private string orgType;
        private string orgName;
        private string errorMsg;
        private string user;

        public TIESdata() { }

        /// <summary>
        /// The setter discards its value, so the name can only be given through the constructor.
        /// </summary>
        public string UserName {
            get { return user; }
            set { }
        }

        public TIESdata(string user_) {
            user = user_;
        }

        //Small trick to avoid slow PRILATRO LDAP search:
        public bool IsPRILATROUser {
            get {
                //We don't do lazy initialization, exception should be propagated:
                if (OrgName == null)
                    return false;
                return OrgName == "International Telecommunication Union" || OrgName.Contains("PRILATRO-R"); 
            }
            set { }
        }

        public bool IsAuthenticated {
            get { return isAuthenticated; }
            set { isAuthenticated = value; }
        }

        public bool IsAuthorized {
            get { return isAuthorized; }
            set { isAuthorized = value; }
        }

        //isite administrator:
        public bool IsAdmin {
            get {
                //We don't do lazy initialization, exception should be propagated:
                if (OrgName == null)
                    return false;
                //Admins do not exist neither in PRILATRO nor in dummy domain:
                if (IsPRILATROUser)
                    return false;
                return true;
            }
            set { }
        }

        public string OrgType {
            get {
                return orgType;
            }
            set {
                orgType = value;
            }
        }

        public string OrgName {
            get {
                return orgName;
            }
            set {
                orgName = value;
            }
        }

        public string ErrorMsg {
            get { return errorMsg; }
            set { errorMsg = value; }
        }
    }
}
