namespace MELTAZA.ELNOREN.Tools {
    using System;
    using System.Drawing.Imaging;
    using System.Text;

    /// <summary>
    /// Value object representing a signed EXIF fraction (rational) value.
    /// </summary>
    public class ExifSFraction {

        /// <summary>
        /// Value numerator.
        /// </summary>
        public int Numerator;
        /// <summary>
        /// Value denominator.
        /// </summary>
        public int Denominator;

        /// <summary>
        /// Initializes a <see cref="ExifSFraction"/> instance with the numerator and denominator values supplied.
        /// </summary>
        /// <param name="numerator">Numerator value to set.</param>
        /// <param name="denominator">Denominator value to set.</param>
        public ExifSFraction(int numerator, int denominator) {
            // No reduction or sign handling happens here. ToString works on copies, so the fields
            // keep the raw values as given.
            this.Numerator = numerator;
            this.Denominator = denominator;
        }
        /// <summary>
        /// Initializes a <see cref="ExifSFraction"/> instance from a byte array.
        /// </summary>
        /// <param name="data">Byte array representing a signed fraction value.</param>
        public ExifSFraction(byte[] data) {
        }
        /// <summary>
        /// Initializes a <see cref="ExifSFraction"/> instance from a byte array.
        /// </summary>
        /// <param name="data">Byte array representing a signed fraction value.</param>
        /// <param name="offset">Starting point in the array for the first byte.</param>
        public ExifSFraction(byte[] data, int offset) {
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="MELTAZA.ELNOREN.Tools.ExifSFraction"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="MELTAZA.ELNOREN.Tools.ExifSFraction"/>.
        /// </returns>
        public override string ToString() {
            string retVal = string.Empty;
            int numeratorValue = this.Numerator;
            // A zero denominator is shown as if it were 1, so 5/0 prints as 5 and Reduce never
            // divides by zero.
            int denominatorValue = (this.Denominator == 0) ? 1 : this.Denominator;

            // Moves the sign onto the numerator so that Reduce always gets a positive denominator:
            // 3/-4 becomes -3/4.
            if(denominatorValue < 0) {
                numeratorValue *= -1;
                denominatorValue *= -1;
            }

            // Reduces the local copies only: a stored 6/8 prints as 3/4 while Numerator and
            // Denominator stay 6 and 8.
            Reduce(ref numeratorValue, ref denominatorValue);

            // A zero numerator prints as 0 whatever the denominator. Reduce leaves zero numerators
            // alone, so without this 0/8 would print as 0/8.
            if(numeratorValue == 0) {
                retVal = Convert.ToString(0);
            }
            else if(denominatorValue == 1) {
                // A whole result drops the denominator: 12/4 reduces to 3/1 and prints as 3.
                retVal = numeratorValue.ToString();
            }
            else {
                retVal = numeratorValue.ToString() + "/" + denominatorValue.ToString();
            }

            return(retVal);
        }
        /// <summary>
        /// Divides both parts by their greatest common divisor. A zero numerator is skipped because
        /// GreatestCommonDivisor only works when both arguments are positive.
        /// </summary>
        private static void Reduce(ref int numerator, ref int denominator) {
            int gcd;
            
            if(numerator != 0) {
                // Math.Abs gives the divisor loop a positive value, and the sign survives the
                // division: -6/8 finds gcd 2 and becomes -3/4.
                gcd = ExifSFraction.GreatestCommonDivisor (Math.Abs (numerator), denominator);
                numerator = numerator / gcd;
                denominator = denominator / gcd;
            }
        }
        /// <summary>
        /// Euclid's algorithm by repeated subtraction. Both arguments must be greater than zero, or
        /// the loop never reaches equality. Example: (6, 8) -&gt; (6, 2) -&gt; (4, 2) -&gt; (2, 2),
        /// which returns 2. The number of steps grows with the ratio of the two values.
        /// </summary>
        private static int GreatestCommonDivisor(int num1, int num2) {
            while(num1 != num2) {
                if(num1 > num2) {
                    num1 = num1 - num2;
                }
                else {
                    num2 = num2 - num1;
                }
            }
            return(num1);
        }
    }

    /// <summary>
    /// Value object representing an unsigned EXIF fraction (rational) value.
    /// </summary>
    public class ExifUFraction {

        /// <summary>
        /// Value numerator.
        /// </summary>
        public uint Numerator;
        /// <summary>
        /// Value denominator.
        /// </summary>
        public uint Denominator;

        /// <summary>
        /// Initializes a <see cref="ExifUFraction"/> instance with the numerator and denominator values supplied.
        /// </summary>
        /// <param name="numerator">Numerator value to set.</param>
        /// <param name="denominator">Denominator value to set.</param>
        public ExifUFraction(uint numerator, uint denominator) {
            // No reduction happens here. ToString works on copies, so the fields keep the raw
            // values as given.
            this.Numerator = numerator;
            this.Denominator = denominator;
        }
        /// <summary>
        /// Initializes a <see cref="ExifUFraction"/> instance from a byte array.
        /// </summary>
        /// <param name="data">Byte array representing a unsigned fraction value.</param>
        public ExifUFraction(byte[] data) {
        }
        /// <summary>
        /// Initializes a <see cref="ExifUFraction"/> instance from a byte array.
        /// </summary>
        /// <param name="data">Byte array representing a unsigned fraction value.</param>
        /// <param name="offset">Starting point in the array for the first byte.</param>
        public ExifUFraction(byte[] data, int offset) {
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="MELTAZA.ELNOREN.Tools.ExifUFraction"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="MELTAZA.ELNOREN.Tools.ExifUFraction"/>.
        /// </returns>
        public override string ToString() {
            string retVal = string.Empty;
            uint numeratorValue = this.Numerator;
            // A zero denominator is shown as if it were 1, so 5/0 prints as 5 and Reduce never
            // divides by zero.
            uint denominatorValue = (this.Denominator == 0) ? 1 : this.Denominator;

            // Unsigned values need no sign step. Reduces the local copies only: a stored 300/4
            // prints as 75.
            Reduce(ref numeratorValue, ref denominatorValue);

            // A zero numerator prints as 0 whatever the denominator, since Reduce skips it.
            if(numeratorValue == 0) {
                retVal = Convert.ToString(0);
            }
            else if(denominatorValue == 1) {
                // A whole result drops the denominator: 72/1 prints as 72.
                retVal = numeratorValue.ToString();
            }
            else {
                retVal = numeratorValue.ToString() + "/" + denominatorValue.ToString();
            }

            return(retVal);
        }
        /// <summary>
        /// Divides both parts by their greatest common divisor. A zero numerator is skipped because
        /// GreatestCommonDivisor needs both arguments greater than zero.
        /// </summary>
        private static void Reduce(ref uint numerator, ref uint denominator) {
            uint gcd;
            
            if(numerator != 0) {
                gcd = ExifUFraction.GreatestCommonDivisor (numerator, denominator);
                numerator = numerator / gcd;
                denominator = denominator / gcd;
            }
        }
        /// <summary>
        /// Euclid's algorithm by repeated subtraction. Both arguments must be greater than zero, or
        /// the loop never reaches equality. Example: (10, 4) -&gt; (6, 4) -&gt; (2, 4) -&gt; (2,
        /// 2), which returns 2.
        /// </summary>
        private static uint GreatestCommonDivisor(uint num1, uint num2) {
            while(num1 != num2) {
                if(num1 > num2) {
                    num1 = num1 - num2;
                }
                else {
                    num2 = num2 - num1;
                }
            }
            return(num1);
        }
    }

    /// <summary>
    /// Value object representing a single EXIF property stored in an image.
    /// </summary>
    public class ExifProperty {

        /// <summary>
        /// The raw id and GDI+ type code are kept beside the enum-mapped knownCode and knownType.
        /// length is stored as given by the constructors and is only recomputed by the Value
        /// setter.
        /// </summary>
        private int id;
        private int type;
        private int length;
        private byte[] data;

        /// <summary>
        /// Ids and type codes not defined in the enums fall back to the Unknown members, so several
        /// distinct raw ids can share ExifCodes.Unknown.
        /// </summary>
        private ExifCodes knownCode;
        private ExifTypes knownType;

        /// <summary>
        /// Set only by the Value setter. ExifProperties.Save writes back only properties with this
        /// flag.
        /// </summary>
        private bool modified;

        /// <summary>
        /// Initializes a <see cref="ExifProperty"/> instance from a GDI <see cref="System.Drawing.Imaging.PropertyItem"/> instance.
        /// </summary>
        /// <param name="property">The GDI property item to read.</param>
        public ExifProperty(PropertyItem property) {
            id = property.Id;
            type = property.Type;
            data = property.Value;
            length = property.Len;

            // knownCode.GetType() is typeof(ExifCodes) even before assignment, since the field is
            // a value type. Enum.IsDefined needs the boxed id to be of the enum's underlying type,
            // so ExifCodes must be int-based or this throws.
            if (Enum.IsDefined (knownCode.GetType (), id)) {
                knownCode = (ExifCodes)id;
            }
            else {
                knownCode = ExifCodes.Unknown;
            }

            // The short PropertyItem.Type was widened to int on assignment, so ExifTypes must also
            // be int-based for Enum.IsDefined to accept it.
            if (Enum.IsDefined (knownType.GetType (), type)) {
                knownType = (ExifTypes)type;
            }
            else {
                knownType = ExifTypes.Unknown;
            }
        }
        /// <summary>
        /// Initializes a <see cref="ExifProperty"/> instance from the specified ID, type, and value.
        /// </summary>
        /// <param name="id">Numeric ID of the property.</param>
        /// <param name="type">GDI+ <see cref="System.Drawing.Imaging.PropertyItem"></see> specified type.</param>
        /// <param name="data">Byte array representing the stored value.</param>
        /// <param name="length">Length (in bytes) of the stored value.</param>
        public ExifProperty(int id, int type, byte[] data, int length) {
            // length is taken as given and is not checked against data.Length, so the two may
            // differ until Value is set.
            this.id = id;
            this.type = type;
            this.data = data;
            this.length = length;

            if (Enum.IsDefined (knownCode.GetType (), this.id)) {
                knownCode = (ExifCodes)this.id;
            }
            else {
                knownCode = ExifCodes.Unknown;
            }

            if (Enum.IsDefined (knownType.GetType (), this.type)) {
                knownType = (ExifTypes)this.type;
            }
            else {
                knownType = ExifTypes.Unknown;
            }
        }

        /// <summary>
        /// Gets the type for the current EXIF property value.
        /// </summary>
        /// <value>The type of EXIF property value stored in the current instance.</value>
        public ExifTypes Type {
            get {
                return (knownType);
            }
        }
        /// <summary>
        /// Gets the <see cref="ExifCodes"></see> value for the current EXIF property value.
        /// </summary>
        /// <value>The <see cref="ExifCodes"></see> value representing the type of the current 
        /// EXIF property value.</value>
        public ExifCodes ID {
            get {
                return (knownCode);
            }
        }
        /// <summary>
        /// Gets the name of the current EXIF property.
        /// </summary>
        /// <value>The name of the current EXIF property. If the ID of 
        /// the property is invalid, returns Unknown.</value>
        public string Name {
            get {
                return (Enum.GetName (this.ID.GetType (), (this.ID)));
            }
        }
        /// <summary>
        /// Gets or sets the Value of the current EXIF property.
        /// </summary>
        /// <value>The byte array containing the property value.</value>
        public byte[] Value {
            get {
                return (data);
            }
            set {
                // This is a reference comparison. Assigning the same array instance again, even
                // after editing its bytes, leaves modified false, and Save will skip the property.
                // Only a new array counts as a change.
                if (data != value) {
                    data = value;
                    this.length = value.Length;
                    this.modified = true;
                }
            }
        }
        /// <summary>
        /// Gets the length of the current EXIF property value.
        /// </summary>
        /// <value>The length of the current EXIF property value. If value is undefined, length is 0.</value>
        public int Length {
            get {
                return (length);
            }
        }
        /// <summary>
        /// Gets whether the current property has a valid ID with regard to the EXIF specification.
        /// </summary>
        /// <value>True if the current property ID is valid. False if the ID is invalid.</value>
        public bool IsKnownID {
            get {
                return (this.knownCode != ExifCodes.Unknown);
            }
        }
        /// <summary>
        /// Gets whether the user has modified the property value.
        /// </summary>
        /// <value>True if the current property has been modified, otherwise false.</value>
        public bool IsModified {
            get {
                return (modified);
            }
        }

        /// <summary>
        /// Retrieves the EXIF value as an sbyte.
        /// </summary>
        /// <returns><para>An sbyte value containing the EXIF value.</para>
        /// <para>-or-</para>
        /// <para>An empty sbyte value if the EXIF value cannot be converted to an sbyte.</para></returns>
        public sbyte ToSByte() {
            return (ExifUtilities.GetSBytePropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as a byte.
        /// </summary>
        /// <returns><para>A byte value containing the EXIF value.</para>
        /// <para>-or-</para>
        /// <para>An empty byte value if the EXIF value cannot be converted to a byte.</para></returns>
        public byte ToUByte() {
            return (ExifUtilities.GetUBytePropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as a short.
        /// </summary>
        /// <returns><para>A short value containing the EXIF value.</para>
        /// <para>-or-</para>
        /// <para>An empty short value if the EXIF value cannot be converted to a short.</para></returns>
        public short ToSShort() {
            return (ExifUtilities.GetSShortPropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as a ushort.
        /// </summary>
        /// <returns><para>A ushort value containing the EXIF value.</para>
        /// <para>-or-</para>
        /// <para>An empty ushort value if the EXIF value cannot be converted to a ushort.</para></returns>
        public ushort ToUShort() {
            return (ExifUtilities.GetUShortPropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as an int.
        /// </summary>
        /// <returns><para>An int value containing the EXIF value.</para>
        /// <para>-or-</para>
        /// <para>An empty int value if the EXIF value cannot be converted to an int.</para></returns>
        public int ToSLong() {
            return (ExifUtilities.GetSLongPropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as a uint.
        /// </summary>
        /// <returns><para>An uint value containing the EXIF value.</para>
        /// <para>-or-</para>
        /// <para>An empty uint value if the EXIF value cannot be converted to a uint.</para></returns>
        public uint ToULong() {
            return (ExifUtilities.GetULongPropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as an <see cref="ExifSFraction"/>.
        /// </summary>
        /// <returns><para>An <see cref="ExifSFraction"/> value containing the EXIF value.</para>
        /// <para>-or-</para>
        /// <para>An empty <see cref="ExifSFraction"/> if the EXIF value cannot be converted 
        /// to an ExifSFraction.</para></returns>
        public ExifSFraction ToSRational() {
            return (ExifUtilities.GetSRationalPropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as an <see cref="ExifUFraction"/>.
        /// </summary>
        /// <returns><para>An <see cref="ExifUFraction"/> value containing the EXIF value.</para>
        /// <para>-or-</para>
        /// <para>An empty ExifUFraction if the EXIF value cannot be converted to an 
        /// ExifUFraction.</para></returns>
        public ExifUFraction ToURational() {
            return (ExifUtilities.GetURationalPropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as a float.
        /// </summary>
        /// <returns><para>A float containing the EXIF value.</para><para>-or-</para>
        /// <para>An empty float if the EXIF value cannot be converted to a Float.</para></returns>
        public float ToFloat() {
            return (ExifUtilities.GetFloatPropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as a double.
        /// </summary>
        /// <returns><para>A double value containing the EXIF value.</para><para>-or-</para>
        /// <para>An empty double value if the EXIF value cannot be converted to a Double.</para></returns>
        public double ToDouble() {
            return (ExifUtilities.GetDoublePropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as a string.
        /// </summary>
        /// <returns><para>A string value containing the EXIF value.</para></returns>
        public string ToUndefined() {
            return (ExifUtilities.GetUndefinedPropertyValue (this));
        }
        /// <summary>
        /// Retrieves the EXIF value as a string.
        /// </summary>
        /// <returns><para>A string value containing the EXIF value.</para><para>-or-</para>
        /// <para>An empty string value if the EXIF value cannot be converted to a String.</para></returns>
        public string ToAsciiString() {
            return (ExifUtilities.GetStringPropertyValue (this));
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="ExifProperty"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="ExifProperty"/>.
        /// </returns>
        public override string ToString() {
            return (ExifUtilities.FormatExifProperty (this));
        }
    }

    /// <summary>
    /// Representation of a number of EXIF-named properties stored in an image instance.
    /// </summary>
    public class ExifProperties {

        /// <summary>
        /// Keys are the member names of ExifCodes. A value stays null until the image holds that
        /// tag, and then it is an ExifProperty.
        /// </summary>
        private System.Drawing.Image image;
        private System.Collections.Hashtable properties = new System.Collections.Hashtable ();

        /// <summary>
        /// Initializes an <see cref="ExifProperties"/> instance with the GDI <see cref="System.Drawing.Image"/> parameter 
        /// provided.
        /// </summary>
        /// <param name="image">A <see cref="System.Drawing.Image"/> containing the <see cref="System.Drawing.Imaging.PropertyItem"/> collection.</param>
        public ExifProperties(System.Drawing.Image image) {
            // Initialize must run before GetProperties: GetProperties only stores tags whose name
            // is already a key.
            Initialize ();
            this.image = image;
            // With a null image the table holds only the null placeholders.
            if(image != null)
                GetProperties();
        }
        /// <summary>
        /// Gets or sets the <see cref="System.Drawing.Image"/> value for the current instance.
        /// </summary>
        /// <value>A <see cref="System.Drawing.Image"/> the values for which will be read or updated.</value>
        public System.Drawing.Image ExifImage {
            get {
                return (this.image);
            }
            set {
                // Assigning the same image again does not re-read it, so unsaved edits made
                // through SetProperty survive.
                if(image != value) {
                    image = value;
                    GetProperties ();
                }
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Collections.Hashtable"/> containing the property names/values.
        /// </summary>
        /// <value>A <see cref="System.Collections.Hashtable"/> containing EXIF property names/values.
        /// The names are the EXIF codes, and the value is an instance of ExifProperty.</value>
        public System.Collections.Hashtable Properties {
            get {
                return (properties);
            }
        }
        /// <summary>
        /// Gets the specified EXIF property.
        /// </summary>
        /// <param name="code">An <see cref="ExifCodes"/> value.</param>
        /// <returns>A reference to the ExifProperty containing the EXIF property information.</returns>
        public ExifProperty GetProperty(ExifCodes code) {
            ExifProperty retVal = null;
            
            try {
                // Keys are enum names. A code with no name gives a null key, which makes
                // ContainsKey throw ArgumentNullException. The catch turns that into a null
                // return.
                if(properties.ContainsKey(Enum.GetName (typeof (ExifCodes), code))) {
                    retVal = (ExifProperty)properties[Enum.GetName (typeof (ExifCodes), code)];
                }
            }
            catch {
            }

            return (retVal);
        }
        /// <summary>
        /// Sets the specified EXIF property.
        /// </summary>
        /// <param name="code">An <see cref="ExifCodes"/> value.</param>
        /// <param name="val">A byte array value containing the updated property value.</param>
        /// <returns>True if the property was found and updated, otherwise false.</returns>
        public bool SetProperty(ExifCodes code, byte[] val) {
            bool retVal = false;
            ExifProperty exifProp = null;

            try {
                // The Hashtable indexer returns null for a missing key, and a tag the image lacks
                // has a null placeholder, so both cases return false.
                exifProp = (ExifProperty)properties[Enum.GetName (typeof (ExifCodes), code)];
                if(exifProp != null) {
                    retVal = true;
                    // This only changes the in-memory property and marks it modified. The image
                    // changes when Save is called.
                    exifProp.Value = val;
                }
            }
            catch {
            }

            return (retVal);
        }
        /// <summary>
        /// Saves the changes to the EXIF properties to the image referenced by the current <see cref="ExifProperties"/> instance.
        /// </summary>
        public void Save() {
            ExifProperty exifProp = null;

            // Only modified properties are written. SetExifProperty replaces a tag only if the
            // image already has it, and its false result is not reported here.
            foreach(System.Collections.DictionaryEntry de in properties) {
                if(properties[de.Key] != null) {
                    exifProp = (ExifProperty)properties[de.Key];
                    if(exifProp.IsModified)
                        ExifUtilities.SetExifProperty (ExifImage, exifProp);
                }
            }
        }
        /// <summary>
        /// Initializes the hash table containing the EXIF properties and empty values.
        /// </summary>
        private void Initialize() {
            // The public static fields of an enum type are exactly its members, so every ExifCodes
            // name becomes a key with a null value.
            foreach(System.Reflection.FieldInfo fi in typeof (ExifCodes).GetFields (System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)) {
                try {
                    properties.Add (fi.Name, null);
                }
                catch {
                }
            }
        }
        /// <summary>
        /// Retrieves the EXIF properties from the GDI image instance.
        /// </summary>
        private void GetProperties() {
            PropertyItem pi = null;

            // Clear out existing properties in case this is a re-read
            foreach(object key in new System.Collections.ArrayList (properties.Keys)) {
                // The keys were copied into an ArrayList above because assigning a Hashtable value
                // while enumerating its Keys collection makes the enumerator throw.
                if(properties[key] != null)
                    properties[key] = null;
            }

            // Reset the PropertyIdList enumerator in case it's been walked 
            // before to remove the properties
            ExifImage.PropertyIdList.GetEnumerator().Reset ();

            foreach(int propId in ExifImage.PropertyIdList) {
                // Tags without an ExifCodes name map to a null key and throw in ContainsKey. The
                // catch skips them, along with any item GetPropertyItem cannot read.
                try {
                    // Get the GDI PropertyItem from the image
                    pi = ExifImage.GetPropertyItem (propId);
                    // If the properties collection contains a valid key, add it to our collection 
                    // as one of our EXIF properties
                    if(properties.ContainsKey(Enum.GetName (typeof (ExifCodes), (ExifCodes)pi.Id))) {
                        properties[Enum.GetName (typeof (ExifCodes), (ExifCodes)pi.Id)] = new ExifProperty (pi);
                    }
                }
                catch {
                }
            }
        }
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="ExifProperties"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="ExifProperties"/>.
        /// </returns>
        public override string ToString() {
            string retVal = string.Empty;
            ExifProperty ep = null;
            StringBuilder sb = new StringBuilder (retVal);

            // Lists only the tags the image holds, one per line, each ending in a newline. The
            // order follows the Hashtable, not the ExifCodes declaration order.
            foreach(System.Collections.DictionaryEntry de in properties) {
                if(properties[de.Key] != null) {
                    ep = (ExifProperty)properties[de.Key];
                    if(ep != null) {
                        sb.Append (ep.Name + " (" + Enum.GetName (ep.Type.GetType (), ep.Type) + ") : " + ep.ToString () + "\n");
                    }
                }
            }

            return (sb.ToString ());
        }
    }

    /// <summary>
    /// Various methods to retrieve EXIF property values from GDI <see cref="System.Drawing.Image"></see> instances.
    /// </summary>
    public sealed class ExifUtilities {

        /// <summary>
        /// All members are static, so no instance is ever needed.
        /// </summary>
        private ExifUtilities() {
        }

        /// <summary>
        /// Retrieves the specified EXIF property from the supplied GDI+ image.
        /// </summary>
        /// <param name="img">A GDI <see cref="System.Drawing.Image"/> instance containing the EXIF properties.</param>
        /// <param name="dataCode"><see cref="ExifCodes"/> containing the EXIF property to retrieve from the image.</param>
        /// <returns>A reference to an <see cref="ExifProperty"/> object containing the EXIF value,
        /// or a null/empty if the PropertyItem could not be located or is invalid.</returns>
        public static ExifProperty GetExifProperty(System.Drawing.Image img, ExifCodes dataCode) {
            // Returns the first tag whose Id matches, or null when the image has no such tag.
            ExifProperty retVal = null;

            img.PropertyIdList.GetEnumerator().Reset ();

            foreach(int propId in img.PropertyIdList) {
                // A failing item is skipped rather than ending the search.
                try {
                    if(img.GetPropertyItem (propId).Id == (int)dataCode) {
                        retVal = new ExifProperty (img.GetPropertyItem (propId));
                        break;
                    }
                }
                catch {
                }
            }

            return (retVal);
        }
        /// <summary>
        /// Retrieves the specified EXIF property from the supplied GDI+ image.
        /// </summary>
        /// <param name="img">A GDI <see cref="System.Drawing.Image"/> instance containing the EXIF properties.</param>
        /// <param name="dataCode"><see cref="ExifCodes"/> containing the EXIF property to retrieve from the image.</param>
        /// <returns>The formatted property value, or an empty string if it could not be found or formatted.</returns>
        public static string GetFormattedExifProperty(System.Drawing.Image img, ExifCodes dataCode) {
            ExifProperty myProp = null;
            string retVal = string.Empty;

            myProp = GetExifProperty (img, dataCode);

            if(myProp != null) {
                try {
                    // A formatting failure gives the same empty string as a missing tag, so
                    // callers cannot tell the two apart.
                    retVal = FormatExifProperty (myProp);
                }
                catch {
                }
            }

            return (retVal);
        }
        /// <summary>
        /// Persists an <see cref="ExifProperty"/> instance object to a GDI+ image instance.
        /// </summary>
        /// <param name="img">A reference to the <see cref="System.Drawing.Image"/> object.</param>
        /// <param name="exifProp">Reference to the <see cref="ExifProperty"/> object to persist.</param>
        /// <returns>True if the value was persisted successfully, false if there was a problem.</returns>
        /// <remarks>The ExifProperty instance specified gets set in the image, provided the image 
        /// already contains a property with the same ID.</remarks>
        public static bool SetExifProperty(System.Drawing.Image img, ExifProperty exifProp) {
            // Only an existing tag is replaced. A tag the image lacks is not added, and the method
            // returns false.
            bool propExists = false;
            PropertyItem pi = null;

            img.PropertyIdList.GetEnumerator ().Reset ();

            foreach(int propId in img.PropertyIdList) {
                try {
                    // This compares against the enum-mapped ID, not the raw id read from the
                    // image. A property mapped to ExifCodes.Unknown is looked up under the Unknown
                    // member's value instead.
                    if(propId == (int)exifProp.ID) {
                        propExists = true;
                        break;
                    }
                }
                catch {
                }
            }

            if(propExists) {
                // PropertyItem has no public constructor, so the image's own item is fetched and
                // refilled. SetPropertyItem then replaces the tag with the same Id.
                pi = img.GetPropertyItem ((int)exifProp.ID);
                pi.Id = (int)exifProp.ID;
                pi.Type = (short)exifProp.Type;
                pi.Value = exifProp.Value;
                // Len must equal the byte count of Value. The Value setter keeps Length in step
                // whenever a new array is assigned.
                pi.Len = exifProp.Length;
                img.SetPropertyItem (pi);
                return (true);
            }

            return (false);
        }

        // Interogator methods to retrieve and convert PropertyItem value based on the SDK type.
        // 
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to sbyte.</para>
        /// <para>Returns 0 if not convertible to sbyte, or if the ID is not a 
        /// member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static sbyte GetSBytePropertyValue(ExifProperty prop) {
            sbyte retVal = default(sbyte);

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to byte.</para>
        /// <para>Returns 0 if not convertible to byte, or if the ID is not a 
        /// member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static byte GetUBytePropertyValue(ExifProperty prop) {
            byte retVal = default (byte);

            if(prop != null && prop.Type == ExifTypes.UnsignedByte) {
                // Reads only the first byte, so a multi-byte tag yields its first entry. An empty
                // Value throws IndexOutOfRangeException.
                retVal = prop.Value[0];
            }

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to short.</para>
        /// <para>Returns 0 if not convertible to short, or if the ID is not a 
        /// member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static short GetSShortPropertyValue(ExifProperty prop) {
            short retVal = default(short);

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to ushort.</para>
        /// <para>Returns 0 if not convertible to ushort, or if the ID is not a 
        /// member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static ushort GetUShortPropertyValue(ExifProperty prop) {
            ushort retVal = default (ushort);

            if(prop != null && prop.Type == ExifTypes.UnsignedShort) {
                // BitConverter uses the machine's byte order. Only the first short of a
                // multi-value tag is read, and a Value shorter than 2 bytes throws.
                retVal = BitConverter.ToUInt16 (prop.Value, 0);
            }

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to int.</para>
        /// <para>Returns 0 if not convertible to int, or if the ID is not a 
        /// member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static int GetSLongPropertyValue(ExifProperty prop) {
            int retVal = default (int);

            if(prop != null && prop.Type == ExifTypes.SignedLong) {
                // Only the first 4-byte value is read. A shorter Value throws.
                retVal = BitConverter.ToInt32 (prop.Value, 0);
            }

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to uint.</para>
        /// <para>Returns 0 if not convertible to uint, or if the ID is not a 
        /// member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static uint GetULongPropertyValue(ExifProperty prop) {
            uint retVal = default (uint);

            if(prop != null && prop.Type == ExifTypes.UnsignedLong) {
                // Only the first 4-byte value is read. A shorter Value throws.
                retVal = BitConverter.ToUInt32 (prop.Value, 0);
            }

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to ExifSFraction.</para>
        /// <para>Returns null if not convertible to ExifSFraction, or if the ID is not a 
        /// member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static ExifSFraction GetSRationalPropertyValue(ExifProperty prop) {
            ExifSFraction retVal = null;

            if(prop != null && prop.Type == ExifTypes.SignedRational) {
                // A rational is two 4-byte ints: the numerator at offset 0 and the denominator at
                // offset 4. Value needs at least 8 bytes or BitConverter throws.
                int num = BitConverter.ToInt32 (prop.Value, 0);
                int denom = BitConverter.ToInt32 (prop.Value, 4);
                retVal = new ExifSFraction (num, denom);
            }

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to ExifUFraction.</para>
        /// <para>Returns null if not convertible to ExifUFraction, or if the ID is not a 
        /// member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static ExifUFraction GetURationalPropertyValue(ExifProperty prop) {
            ExifUFraction retVal = null;

            if(prop != null && prop.Type == ExifTypes.UnsignedRational) {
                // The same 8-byte layout as the signed case, read as uints. For example, a
                // numerator of 300 and a denominator of 1 give 300/1.
                uint num = BitConverter.ToUInt32 (prop.Value, 0);
                uint denom = BitConverter.ToUInt32 (prop.Value, 4);
                retVal = new ExifUFraction (num, denom);
            }

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to string.</para><para>Returns an empty string if not convertible 
        /// to string, or if the ID is not a  member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static string GetStringPropertyValue(ExifProperty prop) {
            string retVal = string.Empty;

            if(prop != null && prop.Type == ExifTypes.String) {
                // Length-1 drops the trailing NUL byte of an ASCII value: 6 bytes holding five
                // letters and a NUL give a 5-character string. A Length of 0 gives a count of -1,
                // which GetString rejects.
                retVal = new System.Text.ASCIIEncoding ().GetString (prop.Value, 0, (prop.Length-1));
            }

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to float.</para>
        /// <para>Returns 0 if not convertible 
        /// to float, or if the ID is not a  member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static float GetFloatPropertyValue(ExifProperty prop) {
            float retVal = default (float);

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to double.</para>
        /// <para>Returns 0 if not convertible 
        /// to double, or if the ID is not a  member of ExifCodes. These may or may not need to be changed.</para></returns>
        public static double GetDoublePropertyValue(ExifProperty prop) {
            double retVal = default (double);

            return (retVal);
        }
        /// <summary>
        /// Retrieves the variable value of an <see cref="ExifProperty"/> instance.
        /// </summary>
        /// <param name="prop">An <see cref="ExifProperty"/> containing the EXIF property.</param>
        /// <returns><para>The value converted to string.</para>
        /// <para>Returns empty string if not convertible 
        /// to string, or if the ID is not a member of ExifCodes. These are changed based on the value of the EXIF.</para></returns>
        public static string GetUndefinedPropertyValue(ExifProperty prop) {
            string retVal = string.Empty;

            if(prop != null && prop.Type == ExifTypes.Undefined) {
                ExifCodes ec = prop.ID;
                // ExifVersion is decoded as ASCII over all Length bytes, with no trailing byte
                // dropped as in GetStringPropertyValue.
                if(ec == ExifCodes.ExifVersion) {
                    retVal = new System.Text.ASCIIEncoding ().GetString (prop.Value, 0, prop.Length);
                }
                else {
                    // Other undefined values become dash-separated hex pairs: the bytes 1, 2 and
                    // 0xAB give "01-02-AB".
                    retVal = BitConverter.ToString (prop.Value, 0, prop.Length);
                }
            }

            return (retVal);
        }

        // Formatting Methods
        //
        /// <summary>
        /// Gets a string representing the specified EXIF property.
        /// </summary>
        /// <param name="prop">The EXIF property to be represented as a string.</param>
        /// <returns>A string representing the specified property, based upon the type of the property.</returns>
        public static string FormatExifProperty(ExifProperty prop) {
            string retVal = string.Empty;

            if(prop != null) {
                // Dispatch is on the stored type, not the tag id. A property whose type mapped to
                // ExifTypes.Unknown formats as an empty string.
                switch(prop.Type) {
                    case ExifTypes.SignedByte:
                        retVal = FormatSByteExifProperty (prop);
                        break;
                    case ExifTypes.UnsignedByte:
                        retVal = FormatUByteExifProperty (prop);
                        break;
                    case ExifTypes.SignedShort:
                        retVal = FormatSShortExifProperty (prop);
                        break;
                    case ExifTypes.UnsignedShort:
                        retVal = FormatUShortExifProperty (prop);
                        break;
                    case ExifTypes.SignedLong:
                        retVal = FormatSLongExifProperty (prop);
                        break;
                    case ExifTypes.UnsignedLong:
                        retVal = FormatULongExifProperty (prop);
                        break;
                    case ExifTypes.SignedRational:
                        retVal = FormatSRationalExifProperty (prop);
                        break;
                    case ExifTypes.UnsignedRational:
                        retVal = FormatURationalExifProperty (prop);
                        break;
                    case ExifTypes.String:
                        retVal = FormatStringExifProperty (prop);
                        break;
                    case ExifTypes.Float:
                        retVal = FormatFloatExifProperty (prop);
                        break;
                    case ExifTypes.Double:
                        retVal = FormatDoubleExifProperty (prop);
                        break;
                    case ExifTypes.Undefined:
                        retVal = FormatUndefinedExifProperty (prop);
                        break;
                    default:
                        retVal = string.Empty;
                        break;
                }
            }

            return (retVal);
        }
        internal static string FormatSByteExifProperty(ExifProperty prop) {
            string retVal = string.Empty;

            return (retVal);
        }
        internal static string FormatUByteExifProperty(ExifProperty prop) {
            string retVal = string.Empty;
            byte value = 0;

            if(prop != null) {
                value = GetUBytePropertyValue (prop);
                switch(prop.ID) {
                    default:
                        retVal = value.ToString ();
                        break;
                }
            }

            return (retVal);
        }
        internal static string FormatSShortExifProperty(ExifProperty prop) {
            string retVal = string.Empty;

            return (retVal);
        }
        internal static string FormatUShortExifProperty(ExifProperty prop) {
            string retVal = string.Empty;
            ushort value = 0;

            if(prop != null) {
                value = GetUShortPropertyValue (prop);
                switch(prop.ID) {
                    default:
                        retVal = value.ToString ();
                        break;
                }
            }

            return (retVal);
        }
        internal static string FormatSLongExifProperty(ExifProperty prop) {
            string retVal = string.Empty;
            int value = 0;

            if(prop != null) {
                value = GetSLongPropertyValue (prop);
                switch(prop.ID) {
                    default:
                        retVal = value.ToString ();
                        break;
                }
            }

            return (retVal);
        }
        internal static string FormatULongExifProperty(ExifProperty prop) {
            string retVal = string.Empty;
            uint value = 0;

            if(prop != null) {
                value = GetULongPropertyValue (prop);
                switch(prop.ID) {
                    default:
                        retVal = value.ToString ();
                        break;
                }
            }

            return (retVal);
        }
        internal static string FormatSRationalExifProperty(ExifProperty prop) {
            string retVal = string.Empty;
            ExifSFraction value = null;

            if(prop != null) {
                // FormatExifProperty calls this only for SignedRational properties, and for that
                // type the getter returns an instance or throws, never null.
                value = GetSRationalPropertyValue (prop);
                switch(prop.ID) {
                    default:
                        retVal = value.ToString ();
                        break;
                }
            }

            return (retVal);
        }
        internal static string FormatURationalExifProperty(ExifProperty prop) {
            string retVal = string.Empty;
            ExifUFraction value = null;

            if(prop != null) {
                // FormatExifProperty calls this only for UnsignedRational properties, and for that
                // type the getter returns an instance or throws, never null.
                value = GetURationalPropertyValue (prop);
                switch(prop.ID) {
                    default:
                        retVal = value.ToString ();
                        break;
                }
            }

            return (retVal);
        }
        internal static string FormatStringExifProperty(ExifProperty prop) {
            string retVal = string.Empty;
            string value = string.Empty;

            if(prop != null) {
                value = GetStringPropertyValue (prop);
                switch(prop.ID) {
                    default:
                        retVal = value.ToString ();
                        break;
                }
            }

            return (retVal);
        }
        internal static string FormatFloatExifProperty(ExifProperty prop) {
            string retVal = string.Empty;

            return (retVal);
        }
        internal static string FormatDoubleExifProperty(ExifProperty prop) {
            string retVal = string.Empty;

            return (retVal);
        }
        internal static string FormatUndefinedExifProperty(ExifProperty prop) {
            string retVal = string.Empty;
            string value = string.Empty;

            if(prop != null) {
                value = GetUndefinedPropertyValue (prop);
                switch(prop.ID) {
                    default:
                        retVal = value.ToString ();
                        break;
                }
            }

            return (retVal);
        }

    	#region Constants

    	/// <summary>
        /// Format string used for equality tests against double values set with Floating-Point format specifiers.
        /// </summary>
        const string DOUBLE_FORMAT = "0.0####";

        /// <summary>
        /// Number of bytes used to store a ushort.
        /// </summary>
        private const int BYTESPAN_USHORT = 2;
        /// <summary>
        /// Number of bytes used to store an sshort.
        /// </summary>
        private const int BYTESPAN_SSHORT = 2;
        /// <summary>
        /// Number of bytes used to store a ulong.
        /// </summary>
        private const int BYTESPAN_ULONG = 4;
        /// <summary>
        /// Number of bytes used to store a long.
        /// </summary>
        private const int BYTESPAN_SLONG = 4;
        /// <summary>
        /// Number of bytes used to store a urational.
        /// </summary>
        private const int BYTESPAN_URATIONAL = 8;
        /// <summary>
        /// Number of bytes used to store a srational.
        /// </summary>
        private const int BYTESPAN_SRATIONAL = 8;

        #endregion
    }
}
