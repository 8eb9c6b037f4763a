namespace AxfenraVio
{
    /// <summary>
    ///SendEMailEvent
    ///</summary>
    public class __galterenLic_SendEMailEvent
    {
        /// <summary>
        /// Handlers may overwrite these values. SendEMail then returns them to the licence
        /// component through its by-ref arguments.
        /// </summary>
        public string sName;
        public string sCompany;
        public string sPhone;

        public __galterenLic_SendEMailEvent(string sName, string sCompany, string sPhone)
        {
            this.sName = sName;
            this.sCompany = sCompany;
            this.sPhone = sPhone;
        }
    }

    /// <summary>
    ///ContinueEvent
    ///</summary>
    public class __galterenLic_ContinueEvent
    {
        /// <summary>
        /// A handler's answer, returned to the licence component through Continue's by-ref
        /// argument.
        /// </summary>
        public bool bAllow;

        public __galterenLic_ContinueEvent(bool bAllow)
        {
            this.bAllow = bAllow;
        }
    }

    /// <summary>
    ///LicenseErrorEvent
    ///</summary>
    public class __galterenLic_LicenseErrorEvent
    {
        public string mesaage;

        public __galterenLic_LicenseErrorEvent(string mesaage)
        {
            this.mesaage = mesaage;
        }
    }

    /// <summary>
    ///SendEMailEventHandler
    ///</summary>
    public delegate void __galterenLic_SendEMailEventHandler(object sender, __galterenLic_SendEMailEvent e);

    /// <summary>
    ///ContinueEventHandler
    ///</summary>
    public delegate void __galterenLic_ContinueEventHandler(object sender, __galterenLic_ContinueEvent e);

    /// <summary>
    ///LicenseErrorEventHandler
    ///</summary>
    public delegate void __galterenLic_LicenseErrorEventHandler(object sender, __galterenLic_LicenseErrorEvent e);
}
