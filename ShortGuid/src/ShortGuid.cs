using System;
using System.Text.RegularExpressions;

namespace System
{
    /// <summary>
    /// A default instance holds Guid.Empty and a null Value, which FromGuid never produces.
    /// </summary>
    public struct ShortGuid
    {
        /// <summary>
        /// The underlying GUID.
        /// </summary>
        public Guid Guid { get; private set; }

        /// <summary>
        /// The string form of the compact GUID.
        /// </summary>
        public string Value { get; private set; }

        #region Object overrides

        /// <summary>
        /// Compares the current instance with a compatible object and indicates whether or not they are equal.
        /// </summary>
        /// <param name="o">The object to compare with the current instance.</param>
        /// <returns>True if the objects are equal, else false.</returns>
        public override bool Equals(object o)
        {
            if (o is ShortGuid)
            {
                return Guid.Equals(((ShortGuid)o).Guid);
            }
            else if (o is Guid)
            {
                return Guid.Equals((Guid)o);
            }
            else if (o is string)
            {
                // Runs the string conversion, which throws FormatException for malformed text
                // instead of returning false.
                return Guid.Equals(((ShortGuid)(string)o).Guid);
            }
            return false;
        }

        /// <summary>
        /// Returns the underlying GUIDs hash code.
        /// </summary>
        /// <returns>A 32-bit signed integer representing the underlying GUIDs hash code.</returns>
        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }

        public override string ToString()
        {
            return Value;
        }
        #endregion

        #region Static
        /// <summary>
        /// Returns a new ShortGuid with a newly created GUID.
        /// </summary>
        /// <returns>A new ShortGuid instance.</returns>
        public static ShortGuid NewShortGuid()
        {
            return ShortGuid.FromGuid(Guid.NewGuid());
        }

        #endregion

        #region Constructors
        private static ShortGuid FromString(string value)
        {
            if (value.Length != 22) throw new FormatException("ShortGuid must be 22 characters in length.");
            // Rejects "+", "/" and "=" as well, so only text in the URL-safe form FromGuid
            // produces is accepted.
            if (!Regex.Match(value, "^[-a-zA-Z0-9_]+$").Success) throw new FormatException("ShortGuid contains invalid characters.");
            
            // A 16-byte Guid encodes to 24 Base64 characters, the last two being "=" padding.
            // FromGuid strips that padding, so it is put back here, and the URL-safe "-" and "_"
            // are mapped back to "/" and "+".
            var guid = new Guid(Convert.FromBase64String(string.Format("{0}==", value.Replace("-", "/").Replace("_", "+"))));
            
            return new ShortGuid() { Value = value, Guid = guid };
        }

        private static ShortGuid FromGuid(Guid guid)
        {
            // Guid.Empty is rejected, so this conversion and the implicit one from Guid can throw
            // FormatException.
            if (guid == Guid.Empty) throw new FormatException("Guid cannot be empty.");

            var encoded = Convert.ToBase64String(guid.ToByteArray());
            encoded = encoded
                .Replace("+", "_")
                .Replace("/", "-")
                .Replace("=", "");

            return new ShortGuid() { Value = encoded, Guid = guid };
        }
        #endregion

        #region Operators
        
        public static bool operator ==(ShortGuid x, ShortGuid y)
        {
            // Compares the text, whereas Equals compares the underlying Guid.
            return x.Value.Equals(y.Value);
        }
        
        public static bool operator !=(ShortGuid x, ShortGuid y)
        {
            return !x.Value.Equals(y.Value);
        }

        public static implicit operator ShortGuid(string sguid)
        {
            return ShortGuid.FromString(sguid);
        }

        public static implicit operator string(ShortGuid sguid)
        {
            return sguid.Value;
        }

        public static implicit operator Guid(ShortGuid sguid)
        {
            return sguid.Guid;
        }

        public static implicit operator ShortGuid(Guid guid)
        {
            return ShortGuid.FromGuid(guid);
        }
        #endregion
    }
}
