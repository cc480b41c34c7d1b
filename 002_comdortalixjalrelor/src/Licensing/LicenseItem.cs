/*
 * Holds one license entry as a type, name and value triple, with value equality so entries can be
 * compared and collected. equals and hashCode both use all three fields and treat two null names
 * or two null values as equal, which keeps the two methods consistent for use in hashed
 * collections.
 */
namespace com.dortalix.jalrelor.Licensing {
public class LicenseItem : global::java.lang.Object {
    
    internal global::System.String ItemValue;

    internal global::System.String ItemName;

    internal global::com.dortalix.jalrelor.Licensing.SignatureMode ItemType;
    
    public override bool equals(object obj) {
        if (obj == null) {
            return false;
        }
        if (GetType() != obj.GetType()) {
            return false;
        }
        global::com.dortalix.jalrelor.Licensing.LicenseItem other = (global::com.dortalix.jalrelor.Licensing.LicenseItem)obj;
        // A reference comparison is enough here because each SignatureMode constant is created
        // once in that enum's static constructor.
        if ((object)ItemType != (object)other.ItemType) {
            return false;
        }
        if (ItemName == null) {
            if (other.ItemName != null) {
                return false;
            }
        }
        else if (!global::java.lang.String.instancehelper_equals(ItemName,(object)other.ItemName)) {
            return false;
        }
        if (ItemValue == null) {
            if (other.ItemValue != null) {
                return false;
            }
        }
        else if (!global::java.lang.String.instancehelper_equals(ItemValue,(object)other.ItemValue)) {
            return false;
        }
        return true;
    }
    
    public override int hashCode() {
        // This is a prime-multiplier hash. With all three fields null the result is 7 * 59 * 59 *
        // 59 = 1437653. Larger values simply wrap on int overflow.
        int num = 7;
        num = 59 * num + ((ItemType != null) ? ItemType.hashCode() : 0);
        num = 59 * num + ((ItemName != null) ? global::java.lang.String.instancehelper_hashCode(ItemName) : 0);
        num = 59 * num + ((ItemValue != null) ? global::java.lang.String.instancehelper_hashCode(ItemValue) : 0);
        return num;
    }
    
    public override global::System.String toString() {
        global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder(20);
        // Produces text such as "name = value (SIGNED)". A null name or value is appended as
        // "null".
        stringBuilder.append(this.ItemName).append(" = ").append(ItemValue).append(" (").append((object)ItemType).append(")");
        return stringBuilder.toString();
    }
    
    /// <summary>
    /// Fields are set only here because the property setters are private. LicenseSigner still reads
    /// the internal fields directly.
    /// </summary>
    public LicenseItem(global::com.dortalix.jalrelor.Licensing.SignatureMode type, global::System.String name, global::System.String value)
    {
        this.ItemType=type;
        this.ItemName=name;
        this.ItemValue=value;
    }
    
    public global::System.String Value { get { return this.ItemValue; } private set { this.ItemValue=value; } }
    public global::System.String Name { get { return this.ItemName; } private set { this.ItemName=value; } }
    public global::com.dortalix.jalrelor.Licensing.SignatureMode Type { get { return this.ItemType; } private set { this.ItemType=value; } }
}
}
