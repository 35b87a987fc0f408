/*
 * Holds a parameter name and its value, both fixed at construction and readable only from inside
 * this assembly.
 */
namespace FenleTro
{
    public class AldaraSqlParameter
    {
        string parameterName;
        object value;

        public AldaraSqlParameter(string parameterName, object value)
        {
            this.parameterName = parameterName;
            this.value = value;
        }

        internal string ParameterName
        {
            get { return parameterName; }
        }

        internal object Value
        {
            get { return value; }
        }
    }
}
