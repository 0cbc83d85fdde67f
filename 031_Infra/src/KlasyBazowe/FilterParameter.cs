/*
 * Bindable triple of parameter name, comparison operator and value. Each setter passes its new
 * value and its property name to the base SetProperty.
 */
namespace Infra.KlasyBazowe
{
    public class FilterParameter: ObservableObject
    {
        string _ParameterName = "";
        /// <summary>
        /// Starts as "=", with the name empty and Value null until they are set.
        /// </summary>
        string _Operator = "=";
        object _Value;
        public string ParameterName
        {
            get
            {
                return _ParameterName;
            }
            set
            {
                SetProperty(ref _ParameterName, value,nameof(ParameterName));
            }
        }
        public string Operator
        {
            get
            {
                return _Operator;
            }
            set
            {
                SetProperty(ref _Operator, value, nameof(Operator));
            }
        }
        public object Value
        {
            get
            {
                return _Value;
            }
            set
            {
                SetProperty(ref _Value, value, nameof(Value));
            }
        }
    }
}
