/*
 * Holds only the address's source URNs record, bound through the property name sourceUrns.
 */
using Newtonsoft.Json;

public class Address
{

    private SourceUrns sourceUrnsField;

    public SourceUrns sourceUrns
    {
        get
        {
            return this.sourceUrnsField;
        }
        set
        {
            this.sourceUrnsField = value;
        }
    }
}
