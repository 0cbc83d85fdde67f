using System.CodeDom.Compiler;
using System.ComponentModel;     using System.Xml.Serialization;
using System.Diagnostics;

namespace DPDDemoPackageService
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3-preview3.21351.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dpdservices.dpd.com.pl/")]
    public class dpdParcelBusinessEventV1 
    {
        private string countryCodeField;

        private string eventCodeField;

        private dpdParcelBusinessEventDataV1[] eventDataListField;

        private System.DateTime eventTimeField;

        private bool eventTimeFieldSpecified;

        private string postalCodeField;

        private string waybillField;
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string countryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string eventCode
        {
            get
            {
                return this.eventCodeField;
            }
            set
            {
                this.eventCodeField = value;
            }
        }
        
        [XmlElement("eventDataList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=2)]
        public dpdParcelBusinessEventDataV1[] eventDataList
        {
            get
            {
                return this.eventDataListField;
            }
            set
            {
                this.eventDataListField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public System.DateTime eventTime
        {
            get
            {
                return this.eventTimeField;
            }
            set
            {
                this.eventTimeField = value;
            }
        }
        
        [XmlIgnore]
        public bool eventTimeSpecified
        {
            get
            {
                return this.eventTimeFieldSpecified;
            }
            set
            {
                this.eventTimeFieldSpecified = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string postalCode
        {
            get
            {
                return this.postalCodeField;
            }
            set
            {
                this.postalCodeField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string waybill
        {
            get
            {
                return this.waybillField;
            }
            set
            {
                this.waybillField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3-preview3.21351.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dpdservices.dpd.com.pl/")]
    public class importDeliveryBusinessEventResponseV1 
    {
        private string descriptionField;

        private importDeliveryBusinessEventStatusEnumV1 statusField;

        private bool statusFieldSpecified;
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public importDeliveryBusinessEventStatusEnumV1 status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
        
        [XmlIgnore]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3-preview3.21351.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dpdservices.dpd.com.pl/")]
    public class findPostalCodeResponseV1
    {
        private string statusField;

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3-preview3.21351.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dpdservices.dpd.com.pl/")]
    public class packageOpenUMLFeV1 
    {
        private parcelOpenUMLFeV1[] parcelsField;

        private payerTypeEnumOpenUMLFeV1 payerTypeField;

        private bool payerTypeFieldSpecified;

        private packageAddressOpenUMLFeV1 receiverField;

        private string ref1Field;

        private string ref2Field;

        private string ref3Field;

        private string referenceField;

        private packageAddressOpenUMLFeV1 senderField;

        private servicesOpenUMLFeV2 servicesField;

        private int thirdPartyFIDField;

        private bool thirdPartyFIDFieldSpecified;
        
        [XmlElement("parcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true, Order=0)]
        public parcelOpenUMLFeV1[] parcels
        {
            get
            {
                return this.parcelsField;
            }
            set
            {
                this.parcelsField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public payerTypeEnumOpenUMLFeV1 payerType
        {
            get
            {
                return this.payerTypeField;
            }
            set
            {
                this.payerTypeField = value;
            }
        }
        
        [XmlIgnore]
        public bool payerTypeSpecified
        {
            get
            {
                return this.payerTypeFieldSpecified;
            }
            set
            {
                this.payerTypeFieldSpecified = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public packageAddressOpenUMLFeV1 receiver
        {
            get
            {
                return this.receiverField;
            }
            set
            {
                this.receiverField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string ref1
        {
            get
            {
                return this.ref1Field;
            }
            set
            {
                this.ref1Field = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string ref2
        {
            get
            {
                return this.ref2Field;
            }
            set
            {
                this.ref2Field = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string ref3
        {
            get
            {
                return this.ref3Field;
            }
            set
            {
                this.ref3Field = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public packageAddressOpenUMLFeV1 sender
        {
            get
            {
                return this.senderField;
            }
            set
            {
                this.senderField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public servicesOpenUMLFeV2 services
        {
            get
            {
                return this.servicesField;
            }
            set
            {
                this.servicesField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public int thirdPartyFID
        {
            get
            {
                return this.thirdPartyFIDField;
            }
            set
            {
                this.thirdPartyFIDField = value;
            }
        }
        
        [XmlIgnore]
        public bool thirdPartyFIDSpecified
        {
            get
            {
                return this.thirdPartyFIDFieldSpecified;
            }
            set
            {
                this.thirdPartyFIDFieldSpecified = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3-preview3.21351.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dpdservices.dpd.com.pl/")]
    public class parcelOpenUMLFeV1 
    {
        private string referenceField;

        private string weightField;
        
        private string sizeXField;
        
        private string sizeYField;
        
        private string sizeZField;
        
        private string contentField;
        
        private string customerData1Field;
        
        private string customerData2Field;
        
        private string customerData3Field;
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string sizeX
        {
            get
            {
                return this.sizeXField;
            }
            set
            {
                this.sizeXField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string sizeY
        {
            get
            {
                return this.sizeYField;
            }
            set
            {
                this.sizeYField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string sizeZ
        {
            get
            {
                return this.sizeZField;
            }
            set
            {
                this.sizeZField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string customerData1
        {
            get
            {
                return this.customerData1Field;
            }
            set
            {
                this.customerData1Field = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string customerData2
        {
            get
            {
                return this.customerData2Field;
            }
            set
            {
                this.customerData2Field = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string customerData3
        {
            get
            {
                return this.customerData3Field;
            }
            set
            {
                this.customerData3Field = value;
            }
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3-preview3.21351.2")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://dpdservices.dpd.com.pl/")]
    public class packageAddressOpenUMLFeV1 
    {
        private string addressField;

        private string cityField;

        private string companyField;

        private string countryCodeField;

        private string emailField;

        private int fidField;

        private bool fidFieldSpecified;

        private string nameField;

        private string phoneField;

        private string postalCodeField;
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string countryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public int fid
        {
            get
            {
                return this.fidField;
            }
            set
            {
                this.fidField = value;
            }
        }
        
        [XmlIgnore]
        public bool fidSpecified
        {
            get
            {
                return this.fidFieldSpecified;
            }
            set
            {
                this.fidFieldSpecified = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string phone
        {
            get
            {
                return this.phoneField;
            }
            set
            {
                this.phoneField = value;
            }
        }
        
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string postalCode
        {
            get
            {
                return this.postalCodeField;
            }
            set
            {
                this.postalCodeField = value;
            }
        }
    }
}
