namespace QiDian.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class Service1Client : System.ServiceModel.ClientBase<QiDian.ServiceReference1.IService1>, QiDian.ServiceReference1.IService1 {
        
        public int GetCpu(string Cpu, string HD, int Num) {
            return base.Channel.GetCpu(Cpu, HD, Num);
        }
        
        public bool getAct(string Cpu, string HD, string Act) {
            return base.Channel.getAct(Cpu, HD, Act);
        }
        
        public bool getUpdate(string Ver) {
            return base.Channel.getUpdate(Ver);
        }
        
        public bool getYijian(string txt) {
            return base.Channel.getYijian(txt);
        }
    }
}
