namespace DPDDemoPackageService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3-preview3.21351.2")]
    public partial class DPDPackageObjServicesClient : System.ServiceModel.ClientBase<DPDPackageObjServices>, DPDPackageObjServices {
        
        public DPDPackageObjServicesClient() : 
                base(DPDPackageObjServicesClient.GetDefaultBinding(), DPDPackageObjServicesClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.DPDPackageObjServicesPort.ToString();
        }
        
        public DPDPackageObjServicesClient(EndpointConfiguration endpointConfiguration) : 
                base(DPDPackageObjServicesClient.GetBindingForEndpoint(endpointConfiguration), DPDPackageObjServicesClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public DPDPackageObjServicesClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(DPDPackageObjServicesClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public DPDPackageObjServicesClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(DPDPackageObjServicesClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public DPDPackageObjServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generateProtocolV1Response> DPDDemoPackageService.DPDPackageObjServices.generateProtocolV1Async(generateProtocolV1 request) {
            return base.Channel.generateProtocolV1Async(request);
        }
        
        public System.Threading.Tasks.Task<generateProtocolV1Response> generateProtocolV1Async(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, authDataV1 authDataV1) {
            generateProtocolV1 inValue = new generateProtocolV1();
            inValue.dpdServicesParamsV1 = dpdServicesParamsV1;
            inValue.outputDocFormatV1 = outputDocFormatV1;
            inValue.outputDocPageFormatV1 = outputDocPageFormatV1;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generateProtocolV1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generateProtocolV2Response> DPDDemoPackageService.DPDPackageObjServices.generateProtocolV2Async(generateProtocolV2 request) {
            return base.Channel.generateProtocolV2Async(request);
        }
        
        public System.Threading.Tasks.Task<generateProtocolV2Response> generateProtocolV2Async(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, authDataV1 authDataV1) {
            generateProtocolV2 inValue = new generateProtocolV2();
            inValue.dpdServicesParamsV1 = dpdServicesParamsV1;
            inValue.outputDocFormatV1 = outputDocFormatV1;
            inValue.outputDocPageFormatV1 = outputDocPageFormatV1;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generateProtocolV2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<packagesPickupCallV3Response> DPDDemoPackageService.DPDPackageObjServices.packagesPickupCallV3Async(packagesPickupCallV3 request) {
            return base.Channel.packagesPickupCallV3Async(request);
        }
        
        public System.Threading.Tasks.Task<packagesPickupCallV3Response> packagesPickupCallV3Async(dpdPickupCallParamsV3 dpdPickupParamsV3, authDataV1 authDataV1) {
            packagesPickupCallV3 inValue = new packagesPickupCallV3();
            inValue.dpdPickupParamsV3 = dpdPickupParamsV3;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).packagesPickupCallV3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<packagesPickupCallV4Response> DPDDemoPackageService.DPDPackageObjServices.packagesPickupCallV4Async(packagesPickupCallV4 request) {
            return base.Channel.packagesPickupCallV4Async(request);
        }
        
        public System.Threading.Tasks.Task<packagesPickupCallV4Response> packagesPickupCallV4Async(dpdPickupCallParamsV3 dpdPickupParamsV3, authDataV1 authDataV1) {
            packagesPickupCallV4 inValue = new packagesPickupCallV4();
            inValue.dpdPickupParamsV3 = dpdPickupParamsV3;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).packagesPickupCallV4Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<packagesPickupCallV1Response> DPDDemoPackageService.DPDPackageObjServices.packagesPickupCallV1Async(packagesPickupCallV1 request) {
            return base.Channel.packagesPickupCallV1Async(request);
        }
        
        public System.Threading.Tasks.Task<packagesPickupCallV1Response> packagesPickupCallV1Async(dpdPickupCallParamsV1 dpdPickupParamsV1, authDataV1 authDataV1) {
            packagesPickupCallV1 inValue = new packagesPickupCallV1();
            inValue.dpdPickupParamsV1 = dpdPickupParamsV1;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).packagesPickupCallV1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<packagesPickupCallV2Response> DPDDemoPackageService.DPDPackageObjServices.packagesPickupCallV2Async(packagesPickupCallV2 request) {
            return base.Channel.packagesPickupCallV2Async(request);
        }
        
        public System.Threading.Tasks.Task<packagesPickupCallV2Response> packagesPickupCallV2Async(dpdPickupCallParamsV2 dpdPickupParamsV2, authDataV1 authDataV1) {
            packagesPickupCallV2 inValue = new packagesPickupCallV2();
            inValue.dpdPickupParamsV2 = dpdPickupParamsV2;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).packagesPickupCallV2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<appendParcelsToPackageV1Response> DPDDemoPackageService.DPDPackageObjServices.appendParcelsToPackageV1Async(appendParcelsToPackageV1 request) {
            return base.Channel.appendParcelsToPackageV1Async(request);
        }
        
        public System.Threading.Tasks.Task<appendParcelsToPackageV1Response> appendParcelsToPackageV1Async(parcelsAppendV1 parcelsAppend, authDataV1 authDataV1) {
            appendParcelsToPackageV1 inValue = new appendParcelsToPackageV1();
            inValue.parcelsAppend = parcelsAppend;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).appendParcelsToPackageV1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getCourierOrderAvailabilityV1Response> DPDDemoPackageService.DPDPackageObjServices.getCourierOrderAvailabilityV1Async(getCourierOrderAvailabilityV1 request) {
            return base.Channel.getCourierOrderAvailabilityV1Async(request);
        }
        
        public System.Threading.Tasks.Task<getCourierOrderAvailabilityV1Response> getCourierOrderAvailabilityV1Async(senderPlaceV1 senderPlaceV1, authDataV1 authDataV1) {
            getCourierOrderAvailabilityV1 inValue = new getCourierOrderAvailabilityV1();
            inValue.senderPlaceV1 = senderPlaceV1;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).getCourierOrderAvailabilityV1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generateProtocolsWithDestinationsV1Response> DPDDemoPackageService.DPDPackageObjServices.generateProtocolsWithDestinationsV1Async(generateProtocolsWithDestinationsV1 request) {
            return base.Channel.generateProtocolsWithDestinationsV1Async(request);
        }
        
        public System.Threading.Tasks.Task<generateProtocolsWithDestinationsV1Response> generateProtocolsWithDestinationsV1Async(dpdServicesParamsV2 dpdServicesParamsV2, authDataV1 authDataV1) {
            generateProtocolsWithDestinationsV1 inValue = new generateProtocolsWithDestinationsV1();
            inValue.dpdServicesParamsV2 = dpdServicesParamsV2;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generateProtocolsWithDestinationsV1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generateSpedLabelsV1Response> DPDDemoPackageService.DPDPackageObjServices.generateSpedLabelsV1Async(generateSpedLabelsV1 request) {
            return base.Channel.generateSpedLabelsV1Async(request);
        }
        
        public System.Threading.Tasks.Task<generateSpedLabelsV1Response> generateSpedLabelsV1Async(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, authDataV1 authDataV1) {
            generateSpedLabelsV1 inValue = new generateSpedLabelsV1();
            inValue.dpdServicesParamsV1 = dpdServicesParamsV1;
            inValue.outputDocFormatV1 = outputDocFormatV1;
            inValue.outputDocPageFormatV1 = outputDocPageFormatV1;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generateSpedLabelsV1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generateProtocolsWithDestinationsV2Response> DPDDemoPackageService.DPDPackageObjServices.generateProtocolsWithDestinationsV2Async(generateProtocolsWithDestinationsV2 request) {
            return base.Channel.generateProtocolsWithDestinationsV2Async(request);
        }
        
        public System.Threading.Tasks.Task<generateProtocolsWithDestinationsV2Response> generateProtocolsWithDestinationsV2Async(dpdServicesParamsV2 dpdServicesParamsV2, authDataV1 authDataV1) {
            generateProtocolsWithDestinationsV2 inValue = new generateProtocolsWithDestinationsV2();
            inValue.dpdServicesParamsV2 = dpdServicesParamsV2;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generateProtocolsWithDestinationsV2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generateSpedLabelsV4Response> DPDDemoPackageService.DPDPackageObjServices.generateSpedLabelsV4Async(generateSpedLabelsV4 request) {
            return base.Channel.generateSpedLabelsV4Async(request);
        }
        
        public System.Threading.Tasks.Task<generateSpedLabelsV4Response> generateSpedLabelsV4Async(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, outputLabelTypeEnumV1 outputLabelType, string labelVariant, authDataV1 authDataV1) {
            generateSpedLabelsV4 inValue = new generateSpedLabelsV4();
            inValue.dpdServicesParamsV1 = dpdServicesParamsV1;
            inValue.outputDocFormatV1 = outputDocFormatV1;
            inValue.outputDocPageFormatV1 = outputDocPageFormatV1;
            inValue.outputLabelType = outputLabelType;
            inValue.labelVariant = labelVariant;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generateSpedLabelsV4Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generateSpedLabelsV3Response> DPDDemoPackageService.DPDPackageObjServices.generateSpedLabelsV3Async(generateSpedLabelsV3 request) {
            return base.Channel.generateSpedLabelsV3Async(request);
        }
        
        public System.Threading.Tasks.Task<generateSpedLabelsV3Response> generateSpedLabelsV3Async(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, outputLabelTypeEnumV1 outputLabelType, string labelVariant, authDataV1 authDataV1) {
            generateSpedLabelsV3 inValue = new generateSpedLabelsV3();
            inValue.dpdServicesParamsV1 = dpdServicesParamsV1;
            inValue.outputDocFormatV1 = outputDocFormatV1;
            inValue.outputDocPageFormatV1 = outputDocPageFormatV1;
            inValue.outputLabelType = outputLabelType;
            inValue.labelVariant = labelVariant;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generateSpedLabelsV3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generateSpedLabelsV2Response> DPDDemoPackageService.DPDPackageObjServices.generateSpedLabelsV2Async(generateSpedLabelsV2 request) {
            return base.Channel.generateSpedLabelsV2Async(request);
        }
        
        public System.Threading.Tasks.Task<generateSpedLabelsV2Response> generateSpedLabelsV2Async(dpdServicesParamsV1 dpdServicesParamsV1, outputDocFormatDSPEnumV1 outputDocFormatV1, outputDocPageFormatDSPEnumV1 outputDocPageFormatV1, string outputLabelTypeV2, authDataV1 authDataV1) {
            generateSpedLabelsV2 inValue = new generateSpedLabelsV2();
            inValue.dpdServicesParamsV1 = dpdServicesParamsV1;
            inValue.outputDocFormatV1 = outputDocFormatV1;
            inValue.outputDocPageFormatV1 = outputDocPageFormatV1;
            inValue.outputLabelTypeV2 = outputLabelTypeV2;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generateSpedLabelsV2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<importDeliveryBusinessEventV1Response> DPDDemoPackageService.DPDPackageObjServices.importDeliveryBusinessEventV1Async(importDeliveryBusinessEventV1 request) {
            return base.Channel.importDeliveryBusinessEventV1Async(request);
        }
        
        public System.Threading.Tasks.Task<importDeliveryBusinessEventV1Response> importDeliveryBusinessEventV1Async(dpdParcelBusinessEventV1 dpdParcelBusinessEventV1, authDataV1 authDataV1) {
            importDeliveryBusinessEventV1 inValue = new importDeliveryBusinessEventV1();
            inValue.dpdParcelBusinessEventV1 = dpdParcelBusinessEventV1;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).importDeliveryBusinessEventV1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<findPostalCodeV1Response> DPDDemoPackageService.DPDPackageObjServices.findPostalCodeV1Async(findPostalCodeV1 request) {
            return base.Channel.findPostalCodeV1Async(request);
        }
        
        public System.Threading.Tasks.Task<findPostalCodeV1Response> findPostalCodeV1Async(postalCodeV1 postalCodeV1, authDataV1 authDataV1) {
            findPostalCodeV1 inValue = new findPostalCodeV1();
            inValue.postalCodeV1 = postalCodeV1;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).findPostalCodeV1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generatePackagesNumbersV1Response> DPDDemoPackageService.DPDPackageObjServices.generatePackagesNumbersV1Async(generatePackagesNumbersV1 request) {
            return base.Channel.generatePackagesNumbersV1Async(request);
        }
        
        public System.Threading.Tasks.Task<generatePackagesNumbersV1Response> generatePackagesNumbersV1Async(packageOpenUMLFeV1[] openUMLV1, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, authDataV1 authDataV1) {
            generatePackagesNumbersV1 inValue = new generatePackagesNumbersV1();
            inValue.openUMLV1 = openUMLV1;
            inValue.pkgNumsGenerationPolicyV1 = pkgNumsGenerationPolicyV1;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generatePackagesNumbersV1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generatePackagesNumbersV2Response> DPDDemoPackageService.DPDPackageObjServices.generatePackagesNumbersV2Async(generatePackagesNumbersV2 request) {
            return base.Channel.generatePackagesNumbersV2Async(request);
        }
        
        public System.Threading.Tasks.Task<generatePackagesNumbersV2Response> generatePackagesNumbersV2Async(packageOpenUMLFeV1[] openUMLV1, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, string langCode, authDataV1 authDataV1) {
            generatePackagesNumbersV2 inValue = new generatePackagesNumbersV2();
            inValue.openUMLV1 = openUMLV1;
            inValue.pkgNumsGenerationPolicyV1 = pkgNumsGenerationPolicyV1;
            inValue.langCode = langCode;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generatePackagesNumbersV2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generatePackagesNumbersV3Response> DPDDemoPackageService.DPDPackageObjServices.generatePackagesNumbersV3Async(generatePackagesNumbersV3 request) {
            return base.Channel.generatePackagesNumbersV3Async(request);
        }
        
        public System.Threading.Tasks.Task<generatePackagesNumbersV3Response> generatePackagesNumbersV3Async(packageOpenUMLFeV2[] openUMLFeV2, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, string langCode, authDataV1 authDataV1) {
            generatePackagesNumbersV3 inValue = new generatePackagesNumbersV3();
            inValue.openUMLFeV2 = openUMLFeV2;
            inValue.pkgNumsGenerationPolicyV1 = pkgNumsGenerationPolicyV1;
            inValue.langCode = langCode;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generatePackagesNumbersV3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<generatePackagesNumbersV4Response> DPDDemoPackageService.DPDPackageObjServices.generatePackagesNumbersV4Async(generatePackagesNumbersV4 request) {
            return base.Channel.generatePackagesNumbersV4Async(request);
        }
        
        public System.Threading.Tasks.Task<generatePackagesNumbersV4Response> generatePackagesNumbersV4Async(packageOpenUMLFeV3[] openUMLFeV3, pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1, string langCode, authDataV1 authDataV1) {
            generatePackagesNumbersV4 inValue = new generatePackagesNumbersV4();
            inValue.openUMLFeV3 = openUMLFeV3;
            inValue.pkgNumsGenerationPolicyV1 = pkgNumsGenerationPolicyV1;
            inValue.langCode = langCode;
            inValue.authDataV1 = authDataV1;
            return ((DPDDemoPackageService.DPDPackageObjServices)(this)).generatePackagesNumbersV4Async(inValue);
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.DPDPackageObjServicesPort)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                if (GetEndpointAddress(endpointConfiguration).Uri.Scheme != "https") result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.None;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.DPDPackageObjServicesPort)) {
                if (System.Configuration.ConfigurationManager.AppSettings["DPDPackageObjServices"] != null) return new System.ServiceModel.EndpointAddress(System.Configuration.ConfigurationManager.AppSettings["DPDPackageObjServices"]);
                return new System.ServiceModel.EndpointAddress("https://dpdservicesdemo.dpd.com.pl/DPDPackageObjServicesService/DPDPackageObjServices");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return DPDPackageObjServicesClient.GetBindingForEndpoint(EndpointConfiguration.DPDPackageObjServicesPort);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return DPDPackageObjServicesClient.GetEndpointAddress(EndpointConfiguration.DPDPackageObjServicesPort);
        }
        
        public enum EndpointConfiguration {
            
            DPDPackageObjServicesPort,
        }
    }
}
