// The DPD package service contract (DPDPackageObjServices), its request and response messages and the data types the
// generated client passes, written from the callers (DPD.cs, DPD_DEMO.cs and the generated client): only the members
// they use. The service answers in the XML form these attributes give (namespace http://dpdservices.dpd.com.pl/).
namespace DPDPackageServices {
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Declares the service contract that the generated client's channel implements. An endpoint's
    /// contract setting in configuration has to match ConfigurationName for the client to pick that
    /// endpoint up. Every operation below has the same shape: one wrapped request message goes in
    /// and a Task of one wrapped response message comes out. Messages are serialized by
    /// XmlSerializer rather than the DataContractSerializer, which is why every message and data
    /// class below is driven by XmlSerializer attributes such as element forms, Order values and
    /// Specified switches.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dpdservices.dpd.com.pl/", ConfigurationName="DPDPackageServices.DPDPackageObjServices")]
    public interface DPDPackageObjServices {
        /// <summary>
        /// Action="" sends an empty SOAP action, and ReplyAction="*" accepts a reply whatever
        /// action it carries. All operations here share the same empty action, so the request
        /// body's wrapper element name, set by WrapperName on each request class, is the only part
        /// of the message that tells them apart. SupportFaults=true routes fault details through
        /// XmlSerializer too. This operation sends dpdServicesParamsV1, the two format enums and
        /// the credentials, and returns the generated document.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generateProtocolV1Response> generateProtocolV1Async(generateProtocolV1 request);

        /// <summary>
        /// Sends the same four body members in the same order as generateProtocolV1, and only the
        /// wrapper name differs. Its response class declares no body member, so awaiting it tells
        /// the caller only that a reply arrived; nothing from the reply body ends up in a field.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generateProtocolV2Response> generateProtocolV2Async(generateProtocolV2 request);

        /// <summary>
        /// The V3 and V4 pickup requests carry the same two members, the dpdPickupCallParamsV3
        /// details and the credentials. Only V4's response maps anything: V3's response class is
        /// empty, so any order number the service sends back is not read into a field here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<packagesPickupCallV3Response> packagesPickupCallV3Async(packagesPickupCallV3 request);

        /// <summary>
        /// Returns packagesPickupCallResponseV3, which holds the order number and a nested status.
        /// It is the one pickup variant here whose reply is read back into a field.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<packagesPickupCallV4Response> packagesPickupCallV4Async(packagesPickupCallV4 request);

        /// <summary>
        /// dpdPickupCallParamsV1 declares no members, so a non-null instance serializes as an empty
        /// element. The response class is empty as well.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<packagesPickupCallV1Response> packagesPickupCallV1Async(packagesPickupCallV1 request);

        /// <summary>
        /// Same pattern as V1, with the memberless dpdPickupCallParamsV2 type and an empty response
        /// class.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<packagesPickupCallV2Response> packagesPickupCallV2Async(packagesPickupCallV2 request);

        /// <summary>
        /// Sends a memberless parcelsAppendV1 element plus the credentials. The response class maps
        /// nothing from the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<appendParcelsToPackageV1Response> appendParcelsToPackageV1Async(appendParcelsToPackageV1 request);

        /// <summary>
        /// Sends the sender's country code and postal code and reads back a status string plus a
        /// list of availability ranges, each one plain text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<getCourierOrderAvailabilityV1Response> getCourierOrderAvailabilityV1Async(getCourierOrderAvailabilityV1 request);

        /// <summary>
        /// dpdServicesParamsV2 declares no members, so only an empty element and the credentials go
        /// out, and the empty response class reads nothing back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generateProtocolsWithDestinationsV1Response> generateProtocolsWithDestinationsV1Async(generateProtocolsWithDestinationsV1 request);

        /// <summary>
        /// Takes exactly the body of generateProtocolV1 (params, format, page format, credentials)
        /// but under its own wrapper name. Its response class is empty, unlike
        /// generateProtocolV1's.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generateSpedLabelsV1Response> generateSpedLabelsV1Async(generateSpedLabelsV1 request);

        /// <summary>
        /// Body is identical to the V1 destinations request: a memberless dpdServicesParamsV2
        /// element and the credentials. The response maps nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generateProtocolsWithDestinationsV2Response> generateProtocolsWithDestinationsV2Async(generateProtocolsWithDestinationsV2 request);

        /// <summary>
        /// Extends the generateSpedLabelsV1 body with an enum label type and a free-text label
        /// variant placed before the credentials. It returns documentGenerationResponseV1, the same
        /// result type generateProtocolV1 returns, so the document bytes and id are read back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generateSpedLabelsV4Response> generateSpedLabelsV4Async(generateSpedLabelsV4 request);

        /// <summary>
        /// Same six body members as V4 in the same order, but its response class is empty, so no
        /// document comes back into a field.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generateSpedLabelsV3Response> generateSpedLabelsV3Async(generateSpedLabelsV3 request);

        /// <summary>
        /// Unlike V3 and V4, the label type goes out as a plain string named outputLabelTypeV2, so
        /// the text is not limited to enum names. The response class is empty.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generateSpedLabelsV2Response> generateSpedLabelsV2Async(generateSpedLabelsV2 request);

        /// <summary>
        /// Sends a memberless event element plus the credentials and maps nothing from the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<importDeliveryBusinessEventV1Response> importDeliveryBusinessEventV1Async(importDeliveryBusinessEventV1 request);

        /// <summary>
        /// Sends a country code and postal code and reads back only a status string from the
        /// reply's return element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<findPostalCodeV1Response> findPostalCodeV1Async(findPostalCodeV1 request);

        /// <summary>
        /// Sends a repeated list of memberless packageOpenUMLFeV1 items, the generation policy and
        /// the credentials. The response class is empty.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generatePackagesNumbersV1Response> generatePackagesNumbersV1Async(generatePackagesNumbersV1 request);

        /// <summary>
        /// Adds a langCode string after the policy and otherwise matches V1, including the empty
        /// response.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generatePackagesNumbersV2Response> generatePackagesNumbersV2Async(generatePackagesNumbersV2 request);

        /// <summary>
        /// Switches the item type to packageOpenUMLFeV2 under the element name openUMLFeV2. The
        /// item type still has no members, and the response is still empty.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generatePackagesNumbersV3Response> generatePackagesNumbersV3Async(generatePackagesNumbersV3 request);

        /// <summary>
        /// The only package-number variant here whose items carry data (sender, receiver, parcels,
        /// payer, references). It is also the only one whose response maps the generated package
        /// ids, parcel ids and waybills back into objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<generatePackagesNumbersV4Response> generatePackagesNumbersV4Async(generatePackagesNumbersV4 request);

    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateProtocolV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateProtocolV1 {
        /// <summary>
        /// Namespace="" together with the unqualified form writes this child element with no
        /// namespace, even though the wrapper element around it is in the service namespace. The
        /// element is named after the field, and Order=0 puts it first in the wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdServicesParamsV1 dpdServicesParamsV1;
        /// <summary>
        /// An enum value type with no Specified switch, so it is always written. Left unset, it
        /// holds the enum's first and only member, so the element text is PDF.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocFormatDSPEnumV1 outputDocFormatV1;
        /// <summary>
        /// Always written as well. An unset field holds A4, the single member of
        /// outputDocPageFormatDSPEnumV1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocPageFormatDSPEnumV1 outputDocPageFormatV1;
        /// <summary>
        /// The credentials come last at Order=3. Reordering these Order values changes the element
        /// sequence that goes on the wire.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateProtocolV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateProtocolV1Response {
        /// <summary>
        /// The @ lets the C# keyword serve as the field name, so the reply child element read into
        /// it is named return. It carries the document bytes and document id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public documentGenerationResponseV1 @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateProtocolV2", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateProtocolV2 {
        /// <summary>
        /// Mirrors generateProtocolV1 member for member. Keeping Order 0 to 3 on the same fields
        /// keeps the two bodies in the same sequence.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdServicesParamsV1 dpdServicesParamsV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocFormatDSPEnumV1 outputDocFormatV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocPageFormatDSPEnumV1 outputDocPageFormatV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateProtocolV2Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateProtocolV2Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="packagesPickupCallV3", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class packagesPickupCallV3 {
        /// <summary>
        /// The element is named after the field, dpdPickupParamsV3, not after its type,
        /// dpdPickupCallParamsV3. A rename of this field changes the element name the service
        /// receives.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdPickupCallParamsV3 dpdPickupParamsV3;
        /// <summary>
        /// The credentials follow the pickup details at Order=1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="packagesPickupCallV3Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class packagesPickupCallV3Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="packagesPickupCallV4", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class packagesPickupCallV4 {
        /// <summary>
        /// V4 reuses the V3 parameter type and the same element name, so the request bodies of the
        /// two operations differ only in the wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdPickupCallParamsV3 dpdPickupParamsV3;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="packagesPickupCallV4Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class packagesPickupCallV4Response {
        /// <summary>
        /// Reads the reply's return element into a packagesPickupCallResponseV3, which exposes
        /// orderNumber and statusInfo.status.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packagesPickupCallResponseV3 @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="packagesPickupCallV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class packagesPickupCallV1 {
        /// <summary>
        /// The element name dpdPickupParamsV1 comes from the field. Its type has no members, so a
        /// non-null value is written as an empty element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdPickupCallParamsV1 dpdPickupParamsV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="packagesPickupCallV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class packagesPickupCallV1Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="packagesPickupCallV2", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class packagesPickupCallV2 {
        /// <summary>
        /// Same arrangement as V1, with the V2 parameter type under the element name
        /// dpdPickupParamsV2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdPickupCallParamsV2 dpdPickupParamsV2;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="packagesPickupCallV2Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class packagesPickupCallV2Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="appendParcelsToPackageV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class appendParcelsToPackageV1 {
        /// <summary>
        /// Written as parcelsAppend, the field name, rather than the type name parcelsAppendV1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public parcelsAppendV1 parcelsAppend;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="appendParcelsToPackageV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class appendParcelsToPackageV1Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getCourierOrderAvailabilityV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class getCourierOrderAvailabilityV1 {
        /// <summary>
        /// The sender place whose pickup availability is asked for; it carries country and postal
        /// code only.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public senderPlaceV1 senderPlaceV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="getCourierOrderAvailabilityV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class getCourierOrderAvailabilityV1Response {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getCourierOrderAvailabilityResponseV1 @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateProtocolsWithDestinationsV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateProtocolsWithDestinationsV1 {
        /// <summary>
        /// Written as an empty dpdServicesParamsV2 element, because its type declares no members.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdServicesParamsV2 dpdServicesParamsV2;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateProtocolsWithDestinationsV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateProtocolsWithDestinationsV1Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSpedLabelsV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateSpedLabelsV1 {
        /// <summary>
        /// Same four members and Order values as the protocol requests. The service tells them
        /// apart only by the generateSpedLabelsV1 wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdServicesParamsV1 dpdServicesParamsV1;
        /// <summary>
        /// Always written, with PDF when left unset.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocFormatDSPEnumV1 outputDocFormatV1;
        /// <summary>
        /// Always written, with A4 when left unset.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocPageFormatDSPEnumV1 outputDocPageFormatV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSpedLabelsV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateSpedLabelsV1Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateProtocolsWithDestinationsV2", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateProtocolsWithDestinationsV2 {
        /// <summary>
        /// Identical to the V1 destinations request body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdServicesParamsV2 dpdServicesParamsV2;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateProtocolsWithDestinationsV2Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateProtocolsWithDestinationsV2Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSpedLabelsV4", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateSpedLabelsV4 {
        /// <summary>
        /// The first of six members. Order 0 to 5 fixes the sequence: params, format, page format,
        /// label type, variant, credentials.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdServicesParamsV1 dpdServicesParamsV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocFormatDSPEnumV1 outputDocFormatV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocPageFormatDSPEnumV1 outputDocPageFormatV1;
        /// <summary>
        /// An enum value type with no Specified switch, so it is always sent. The only member is
        /// BIC3, so that is the text written whether or not the caller set it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputLabelTypeEnumV1 outputLabelType;
        /// <summary>
        /// Free text passed through as the caller sets it. No enum restricts its value.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string labelVariant;
        /// <summary>
        /// The credentials come last, at Order=5, in both V3 and V4.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSpedLabelsV4Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateSpedLabelsV4Response {
        /// <summary>
        /// The reply's return element is read into documentGenerationResponseV1, whose documentData
        /// is decoded from base64 into bytes.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public documentGenerationResponseV1 @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSpedLabelsV3", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateSpedLabelsV3 {
        /// <summary>
        /// Same six members as generateSpedLabelsV4, in the same order.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdServicesParamsV1 dpdServicesParamsV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocFormatDSPEnumV1 outputDocFormatV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocPageFormatDSPEnumV1 outputDocPageFormatV1;
        /// <summary>
        /// Always written; defaults to BIC3 when the caller leaves it unset.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputLabelTypeEnumV1 outputLabelType;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string labelVariant;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSpedLabelsV3Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateSpedLabelsV3Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSpedLabelsV2", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateSpedLabelsV2 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdServicesParamsV1 dpdServicesParamsV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocFormatDSPEnumV1 outputDocFormatV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public outputDocPageFormatDSPEnumV1 outputDocPageFormatV1;
        /// <summary>
        /// A string here, not outputLabelTypeEnumV1 as in V3 and V4, so whatever text the caller
        /// sets goes out unchecked by the serializer.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string outputLabelTypeV2;
        /// <summary>
        /// The credentials follow at Order=4, because this variant has no labelVariant member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generateSpedLabelsV2Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generateSpedLabelsV2Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="importDeliveryBusinessEventV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class importDeliveryBusinessEventV1 {
        /// <summary>
        /// A memberless type, so a non-null value is written as an empty element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dpdParcelBusinessEventV1 dpdParcelBusinessEventV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="importDeliveryBusinessEventV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class importDeliveryBusinessEventV1Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findPostalCodeV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class findPostalCodeV1 {
        /// <summary>
        /// Carries the country and postal code to look up.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public postalCodeV1 postalCodeV1;
        /// <summary>
        /// The credentials follow the postal code at Order=1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="findPostalCodeV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class findPostalCodeV1Response {
        /// <summary>
        /// Read into findPostalCodeResponseV1, which exposes only the status text.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public findPostalCodeResponseV1 @return;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV1", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generatePackagesNumbersV1 {
        /// <summary>
        /// The explicit name makes the array flat: each item becomes its own openUMLV1 element
        /// directly in the wrapper, with no enclosing list element. An array of three items gives
        /// three sibling openUMLV1 elements.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("openUMLV1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageOpenUMLFeV1[] openUMLV1;
        /// <summary>
        /// An enum value type, so it is always written. An unset field holds ALL_OR_NOTHING, the
        /// enum's only member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1;
        /// <summary>
        /// The credentials come third here. V2 to V4 move them to Order=3 because langCode is
        /// inserted before them.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV1Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generatePackagesNumbersV1Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV2", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generatePackagesNumbersV2 {
        /// <summary>
        /// Same flattened openUMLV1 list as V1.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("openUMLV1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageOpenUMLFeV1[] openUMLV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1;
        /// <summary>
        /// A language code sent as plain text after the policy. Its content is whatever the caller
        /// sets.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string langCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV2Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generatePackagesNumbersV2Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV3", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generatePackagesNumbersV3 {
        /// <summary>
        /// Each packageOpenUMLFeV2 item is written as a separate openUMLFeV2 element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("openUMLFeV2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageOpenUMLFeV2[] openUMLFeV2;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string langCode;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV3Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generatePackagesNumbersV3Response {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV4", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generatePackagesNumbersV4 {
        /// <summary>
        /// Each item becomes one openUMLFeV3 element holding receiver, parcels, payer type,
        /// references, sender and services. Two packages give two sibling openUMLFeV3 elements.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("openUMLFeV3", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageOpenUMLFeV3[] openUMLFeV3;
        /// <summary>
        /// Always written; defaults to ALL_OR_NOTHING.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pkgNumsGenerationPolicyV1 pkgNumsGenerationPolicyV1;
        /// <summary>
        /// Same langCode position as V2 and V3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string langCode;
        /// <summary>
        /// The credentials come last at Order=3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public authDataV1 authDataV1;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="generatePackagesNumbersV4Response", WrapperNamespace="http://dpdservices.dpd.com.pl/", IsWrapped=true)]
    public partial class generatePackagesNumbersV4Response {
        /// <summary>
        /// Read into packagesGenerationResponseV2, which is how the caller gets the package ids,
        /// parcel ids and waybills the service generated.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packagesGenerationResponseV2 @return;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class authDataV1 {
        /// <summary>
        /// Credentials sent with every request in this contract. The type sits in the service
        /// namespace, but its child elements are unqualified and follow Order 0 to 2: login,
        /// masterFid, password.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string login { get; set; }
        /// <summary>
        /// An int value type, so it cannot be null. Whether the element is written depends on
        /// masterFidSpecified: with masterFid set to 5 but the switch false, no masterFid element
        /// is sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int masterFid { get; set; }
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer pairs it with masterFid by the
        /// Specified suffix and writes masterFid only when the flag is true; on reading, it sets
        /// the flag when the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool masterFidSpecified { get; set; }
        /// <summary>
        /// Sent as plain element text after masterFid.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string password { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class postalCodeV1 {
        /// <summary>
        /// The pair sent to findPostalCodeV1, country first and then the postal code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string countryCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string zipCode { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class senderPlaceV1 {
        /// <summary>
        /// Same two fields and order as postalCodeV1, but a separate XML type used only by the
        /// courier availability request.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string countryCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string zipCode { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class findPostalCodeResponseV1 {
        /// <summary>
        /// The only member mapped from the postal code reply. XmlSerializer skips reply elements
        /// that have no matching member.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string status { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class packageOpenUMLFeV1 {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class packageOpenUMLFeV2 {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class packageOpenUMLFeV3 {
        /// <summary>
        /// The receiver's address, using the same address type as sender further down.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public packageAddressOpenUMLFeV1 receiver { get; set; }
        /// <summary>
        /// A flattened list: each parcel becomes its own parcels element inside the package.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("parcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public parcelOpenUMLFeV1[] parcels { get; set; }
        /// <summary>
        /// Written only when payerTypeSpecified is true. SENDER is the only value the enum allows.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public payerTypeEnumOpenUMLFeV1 payerType { get; set; }
        /// <summary>
        /// False by default, so payerType is left out of the XML unless the caller sets this flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool payerTypeSpecified { get; set; }
        /// <summary>
        /// Three free-text references written in order ref1, ref2, ref3.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string ref1 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string ref2 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string ref3 { get; set; }
        /// <summary>
        /// Comes after the references at Order=6, even though it uses the same address type as
        /// receiver.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public packageAddressOpenUMLFeV1 sender { get; set; }
        /// <summary>
        /// servicesOpenUMLFeV4 declares no members, so a non-null value is written as an empty
        /// services element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public servicesOpenUMLFeV4 services { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class parcelOpenUMLFeV1 {
        /// <summary>
        /// Every parcel field is a string, including the sizes and the weight, so numbers go out
        /// exactly as the caller formatted them; the decimal separator is the caller's choice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string content { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string customerData1 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string reference { get; set; }
        /// <summary>
        /// Three dimension values written as text, in X, Y, Z order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string sizeX { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string sizeY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string sizeZ { get; set; }
        /// <summary>
        /// Weight as text, the last element of the parcel.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string weight { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class packageAddressOpenUMLFeV1 {
        /// <summary>
        /// The address fields go out in alphabetical Order 0 to 8, with fid between email and name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string city { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string company { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string countryCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string email { get; set; }
        /// <summary>
        /// Written only when fidSpecified is true; the default of 0 alone does not produce an
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public int fid { get; set; }
        /// <summary>
        /// Serializer switch for fid, never written itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fidSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string phone { get; set; }
        /// <summary>
        /// The postal code as text, the last element of the address.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string postalCode { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class servicesOpenUMLFeV4 {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class packagesGenerationResponseV2 {
        /// <summary>
        /// Reads every Packages element in the reply into this array. Element names here are
        /// capitalised, and XML names are case-sensitive, so they must match the reply exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Packages", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public packagePGRV2[] Packages { get; set; }
        /// <summary>
        /// A long value type with no Specified switch; if the reply omits SessionId, the property
        /// stays 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public long SessionId { get; set; }
        /// <summary>
        /// Overall status text for the generation call.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string Status { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class packagePGRV2 {
        /// <summary>
        /// The generated package id; it stays 0 when the element is absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long PackageId { get; set; }
        /// <summary>
        /// A flattened list built from repeated Parcels elements inside each package.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Parcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public parcelPGRV2[] Parcels { get; set; }
        /// <summary>
        /// Status text for this one package.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string Status { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class parcelPGRV2 {
        /// <summary>
        /// The generated parcel id; it stays 0 when the element is absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long ParcelId { get; set; }
        /// <summary>
        /// Status text for this one parcel.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string Status { get; set; }
        /// <summary>
        /// The waybill number as text, as the service assigns it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string Waybill { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class dpdServicesParamsV1 {
        /// <summary>
        /// The pickup address used when generating protocols and labels, written first in the
        /// params.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public pickupAddressDSPV1 pickupAddress { get; set; }
        /// <summary>
        /// Written only when policySpecified is true. STOP_ON_FIRST_ERROR is the only value the
        /// enum allows.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public policyDSPEnumV1 policy { get; set; }
        /// <summary>
        /// Leaving this false drops the policy element entirely, rather than sending a default
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policySpecified { get; set; }
        /// <summary>
        /// The session that names the packages and parcels to include in the document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public sessionDSPV1 session { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class dpdServicesParamsV2 {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class sessionDSPV1 {
        /// <summary>
        /// A flattened list: each package becomes its own packages element inside session.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("packages", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public packageDSPV1[] packages { get; set; }
        /// <summary>
        /// Written only when sessionIdSpecified is true. A session id of 0 with the switch on is
        /// still sent as 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public long sessionId { get; set; }
        /// <summary>
        /// Serializer switch for sessionId.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sessionIdSpecified { get; set; }
        /// <summary>
        /// DOMESTIC or INTERNATIONAL, sent only when sessionTypeSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public sessionTypeDSPEnumV1 sessionType { get; set; }
        /// <summary>
        /// Serializer switch for sessionType.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sessionTypeSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class packageDSPV1 {
        /// <summary>
        /// Written only when packageIdSpecified is true, so a package can be identified through its
        /// parcels alone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long packageId { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool packageIdSpecified { get; set; }
        /// <summary>
        /// Each parcel becomes its own parcels element inside the package.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("parcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public parcelDSPV1[] parcels { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class parcelDSPV1 {
        /// <summary>
        /// Written only when parcelIdSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long parcelId { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parcelIdSpecified { get; set; }
        /// <summary>
        /// A waybill string that identifies the parcel; null leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string waybill { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class pickupAddressDSPV1 {
        /// <summary>
        /// Same nine fields and order as packageAddressOpenUMLFeV1, but declared as a separate XML
        /// type for the document parameters.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string address { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string city { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string company { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string countryCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string email { get; set; }
        /// <summary>
        /// Written only when fidSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public int fid { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fidSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string phone { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string postalCode { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class documentGenerationResponseV1 {
        /// <summary>
        /// byte[] is treated by XmlSerializer as base64 text, so the reply's documentData content
        /// is decoded into raw bytes; every 4 base64 characters yield 3 bytes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("documentData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public byte[] documentData { get; set; }
        /// <summary>
        /// The document id text returned alongside the bytes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string documentId { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class getCourierOrderAvailabilityResponseV1 {
        /// <summary>
        /// Each ranges element in the reply becomes one item; no ranges element gives a null array,
        /// not an empty one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ranges", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public courierOrderAvailabilityRangeV1[] ranges { get; set; }
        /// <summary>
        /// Status text for the availability query.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string status { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class courierOrderAvailabilityRangeV1 {
        /// <summary>
        /// Each range is kept as the raw text the service sends, with no parsing into times.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string range { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class dpdPickupCallParamsV1 {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class dpdPickupCallParamsV2 {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class dpdPickupCallParamsV3 {
        /// <summary>
        /// Written only when operationTypeSpecified is true. INSERT is the only value the enum
        /// allows.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public pickupCallOperationTypeDPPEnumV1 operationType { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operationTypeSpecified { get; set; }
        /// <summary>
        /// DOMESTIC or INTERNATIONAL, written only when orderTypeSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public pickupCallOrderTypeDPPEnumV1 orderType { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderTypeSpecified { get; set; }
        /// <summary>
        /// Groups the package, customer, payer and sender details of the pickup.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public pickupCallSimplifiedDetailsDPPV1 pickupCallSimplifiedDetails { get; set; }
        /// <summary>
        /// The date is a string, so its format is whatever text the caller sets.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string pickupDate { get; set; }
        /// <summary>
        /// The start of the pickup window as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string pickupTimeFrom { get; set; }
        /// <summary>
        /// The end of the pickup window as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string pickupTimeTo { get; set; }
        /// <summary>
        /// Written only when waybillsReadySpecified is true. With the switch on, false is written
        /// as the text false; with it off, nothing is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public bool waybillsReady { get; set; }
        /// <summary>
        /// Serializer switch for waybillsReady.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waybillsReadySpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class pickupCallSimplifiedDetailsDPPV1 {
        /// <summary>
        /// The package quantities and limits for the pickup.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public pickupPackagesParamsDPPV1 packagesParams { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public pickupCustomerDPPV1 pickupCustomer { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public pickupPayerDPPV1 pickupPayer { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public pickupSenderDPPV1 pickupSender { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class pickupPackagesParamsDPPV1 {
        /// <summary>
        /// Each value in this class has its own Specified switch, and only values whose switch is
        /// true are written. Setting parcelsCount to 2 without parcelsCountSpecified sends no
        /// parcelsCount element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool dox { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doxSpecified { get; set; }
        /// <summary>
        /// The document count, written only with doxCountSpecified set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int doxCount { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doxCountSpecified { get; set; }
        /// <summary>
        /// The pallet flag, sent only when palletSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public bool pallet { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool palletSpecified { get; set; }
        /// <summary>
        /// Doubles are written by XmlSerializer in XML schema form, independent of the thread
        /// culture, so 1.5 goes out as 1.5 and never with a comma.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public double palletMaxHeight { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool palletMaxHeightSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public double palletMaxWeight { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool palletMaxWeightSpecified { get; set; }
        /// <summary>
        /// The pallet count, written only with palletsCountSpecified set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public int palletsCount { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool palletsCountSpecified { get; set; }
        /// <summary>
        /// The dimension limits for parcels follow in the order depth, height, weight, width, each
        /// with its own switch.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public double parcelMaxDepth { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parcelMaxDepthSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public double parcelMaxHeight { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parcelMaxHeightSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public double parcelMaxWeight { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parcelMaxWeightSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public double parcelMaxWidth { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parcelMaxWidthSpecified { get; set; }
        /// <summary>
        /// The parcel count, written only with parcelsCountSpecified set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public int parcelsCount { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parcelsCountSpecified { get; set; }
        /// <summary>
        /// The total parcel weight as a double, written only with parcelsWeightSpecified set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public double parcelsWeight { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parcelsWeightSpecified { get; set; }
        /// <summary>
        /// The last element of the package params, written only when standardParcelSpecified is
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public bool standardParcel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool standardParcelSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class pickupPayerDPPV1 {
        /// <summary>
        /// The payer's name as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string payerName { get; set; }
        /// <summary>
        /// Written only when payerNumberSpecified is true; 0 is not treated as absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int payerNumber { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool payerNumberSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class pickupSenderDPPV1 {
        /// <summary>
        /// The sender details, all as text and in Order 0 to 5.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string senderAddress { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string senderCity { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string senderFullName { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string senderName { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string senderPhone { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string senderPostalCode { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class pickupCustomerDPPV1 {
        /// <summary>
        /// The ordering customer's full name, short name and phone, in that order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string customerFullName { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string customerName { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string customerPhone { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class protocolDPPV1 {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string documentId { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class packagesPickupCallResponseV3 {
        /// <summary>
        /// The pickup order number as text, read from the V4 pickup reply.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string orderNumber { get; set; }
        /// <summary>
        /// A nested element whose status text reports the outcome of the pickup call.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public statusInfoPCRV2 statusInfo { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class statusInfoPCRV2 {
        /// <summary>
        /// The status text inside statusInfo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string status { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class parcelsAppendV1 {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public partial class dpdParcelBusinessEventV1 {
    }

    /// <summary>
    /// XmlSerializer writes an enum value as its member name and, when reading, accepts only names
    /// declared in the enum; any other text makes deserialization fail.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum payerTypeEnumOpenUMLFeV1 {
        /// <summary>
        /// Written as the text SENDER.
        /// </summary>
        SENDER
    }

    /// <summary>
    /// The package-number generation policy, always written because the request fields holding it
    /// are value types with no switch.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum pkgNumsGenerationPolicyV1 {
        /// <summary>
        /// The default and only value, written as ALL_OR_NOTHING.
        /// </summary>
        ALL_OR_NOTHING
    }

    /// <summary>
    /// The policy inside dpdServicesParamsV1, sent only when its Specified switch is true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum policyDSPEnumV1 {
        /// <summary>
        /// The only member, written as STOP_ON_FIRST_ERROR.
        /// </summary>
        STOP_ON_FIRST_ERROR
    }

    /// <summary>
    /// The session type used by sessionDSPV1.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum sessionTypeDSPEnumV1 {
        /// <summary>
        /// Member 0, so an unset sessionType holds DOMESTIC.
        /// </summary>
        DOMESTIC,
        /// <summary>
        /// Written as INTERNATIONAL when chosen.
        /// </summary>
        INTERNATIONAL
    }

    /// <summary>
    /// The document format enum used by the protocol and label requests.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum outputDocFormatDSPEnumV1 {
        /// <summary>
        /// The only member, so every request that carries this field sends PDF.
        /// </summary>
        PDF
    }

    /// <summary>
    /// The page format enum used alongside the document format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum outputDocPageFormatDSPEnumV1 {
        /// <summary>
        /// The only member, sent as A4.
        /// </summary>
        A4
    }

    /// <summary>
    /// The label type used by the V3 and V4 label requests.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum outputLabelTypeEnumV1 {
        /// <summary>
        /// The only member, sent as BIC3.
        /// </summary>
        BIC3
    }

    /// <summary>
    /// The operation type of a pickup call.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum pickupCallOperationTypeDPPEnumV1 {
        /// <summary>
        /// The only member, sent as INSERT when operationTypeSpecified is true.
        /// </summary>
        INSERT
    }

    /// <summary>
    /// The pickup order type, with the same two member names as sessionTypeDSPEnumV1 but as a
    /// separate type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public enum pickupCallOrderTypeDPPEnumV1 {
        /// <summary>
        /// Member 0, so an unset orderType holds DOMESTIC.
        /// </summary>
        DOMESTIC,
        /// <summary>
        /// Written as INTERNATIONAL when chosen.
        /// </summary>
        INTERNATIONAL
    }
}
