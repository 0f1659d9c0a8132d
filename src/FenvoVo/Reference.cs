namespace VCF文件生成器.FenvoVo {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class register : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string xtidField;
        
        private System.Nullable<System.DateTime> rqField;
        
        private string xmField;
        
        private string diZhiField;
        
        private string lxdhField;
        
        private string qqField;
        
        private string emailField;
        
        private string clientipField;
        
        private string dmField;
        
        private System.Nullable<System.DateTime> zcrqField;
        
        private string zcmField;
        
        private System.Nullable<System.DateTime> zcmxzrqField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string xtid {
            get {
                return this.xtidField;
            }
            set {
                this.xtidField = value;
                this.RaisePropertyChanged("xtid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> rq {
            get {
                return this.rqField;
            }
            set {
                this.rqField = value;
                this.RaisePropertyChanged("rq");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string xm {
            get {
                return this.xmField;
            }
            set {
                this.xmField = value;
                this.RaisePropertyChanged("xm");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DiZhi {
            get {
                return this.diZhiField;
            }
            set {
                this.diZhiField = value;
                this.RaisePropertyChanged("DiZhi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string lxdh {
            get {
                return this.lxdhField;
            }
            set {
                this.lxdhField = value;
                this.RaisePropertyChanged("lxdh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string qq {
            get {
                return this.qqField;
            }
            set {
                this.qqField = value;
                this.RaisePropertyChanged("qq");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string clientip {
            get {
                return this.clientipField;
            }
            set {
                this.clientipField = value;
                this.RaisePropertyChanged("clientip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string dm {
            get {
                return this.dmField;
            }
            set {
                this.dmField = value;
                this.RaisePropertyChanged("dm");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> zcrq {
            get {
                return this.zcrqField;
            }
            set {
                this.zcrqField = value;
                this.RaisePropertyChanged("zcrq");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string zcm {
            get {
                return this.zcmField;
            }
            set {
                this.zcmField = value;
                this.RaisePropertyChanged("zcm");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> zcmxzrq {
            get {
                return this.zcmxzrqField;
            }
            set {
                this.zcmxzrqField = value;
                this.RaisePropertyChanged("zcmxzrq");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace VCF文件生成器.FenvoVo {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FenvoVo.TimeCSoap")]
    public interface TimeCSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReturnDateTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ReturnDateTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReturnClientIp", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ReturnClientIp();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionAdd", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RegOptionAdd(register regmodel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RegOptionUpdate(register regmodel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionGetZCM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string RegOptionGetZCM(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionWriteZCM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RegOptionWriteZCM(string zcm, System.DateTime zcrq, int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RegOptionDelete(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionWriteIP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RegOptionWriteIP(string ip, int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionAppendDZ", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RegOptionAppendDZ(string str, int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionWriteZCMXZRQ", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RegOptionWriteZCMXZRQ(System.DateTime zcmxzrq, int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionGetID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int RegOptionGetID(string strWhere);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionGet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet RegOptionGet(string strWhere);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegOptionGetModel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        register RegOptionGetModel(int id);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TimeCSoapClient : System.ServiceModel.ClientBase<VCF文件生成器.FenvoVo.TimeCSoap>, VCF文件生成器.FenvoVo.TimeCSoap {
        
        public TimeCSoapClient() {
        }
        
        public TimeCSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TimeCSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TimeCSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TimeCSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string ReturnDateTime() {
            return base.Channel.ReturnDateTime();
        }
        
        public string ReturnClientIp() {
            return base.Channel.ReturnClientIp();
        }
        
        public bool RegOptionAdd(register regmodel) {
            return base.Channel.RegOptionAdd(regmodel);
        }
        
        public bool RegOptionUpdate(register regmodel) {
            return base.Channel.RegOptionUpdate(regmodel);
        }
        
        public string RegOptionGetZCM(int id) {
            return base.Channel.RegOptionGetZCM(id);
        }
        
        public bool RegOptionWriteZCM(string zcm, System.DateTime zcrq, int id) {
            return base.Channel.RegOptionWriteZCM(zcm, zcrq, id);
        }
        
        public bool RegOptionDelete(int id) {
            return base.Channel.RegOptionDelete(id);
        }
        
        public bool RegOptionWriteIP(string ip, int id) {
            return base.Channel.RegOptionWriteIP(ip, id);
        }
        
        public bool RegOptionAppendDZ(string str, int id) {
            return base.Channel.RegOptionAppendDZ(str, id);
        }
        
        public bool RegOptionWriteZCMXZRQ(System.DateTime zcmxzrq, int id) {
            return base.Channel.RegOptionWriteZCMXZRQ(zcmxzrq, id);
        }
        
        public int RegOptionGetID(string strWhere) {
            return base.Channel.RegOptionGetID(strWhere);
        }
        
        public System.Data.DataSet RegOptionGet(string strWhere) {
            return base.Channel.RegOptionGet(strWhere);
        }
        
        public register RegOptionGetModel(int id) {
            return base.Channel.RegOptionGetModel(id);
        }
    }
}
