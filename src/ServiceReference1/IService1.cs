namespace QiDian.ServiceReference1 {
    
    
    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IService1")]
    public interface IService1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetCpu", ReplyAction="http://tempuri.org/IService1/GetCpuResponse")]
        int GetCpu(string Cpu, string HD, int Num);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/getAct", ReplyAction="http://tempuri.org/IService1/getActResponse")]
        bool getAct(string Cpu, string HD, string Act);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/getUpdate", ReplyAction="http://tempuri.org/IService1/getUpdateResponse")]
        bool getUpdate(string Ver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/getYijian", ReplyAction="http://tempuri.org/IService1/getYijianResponse")]
        bool getYijian(string txt);
    }
}
