/*
 * Common root for model entities: it carries an integer Id, an overridable SetDefaults hook,
 * Id-based comparison and a barcode check digit helper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Model
{
	[DataContract]
	public class Base
	{
		[DataMember(EmitDefaultValue = false)]
		public int Id { get; set; }

		public virtual void SetDefaults()
		{
		}

		/// <summary>
		/// Two objects are equal only when they have the same runtime type and the same Id. This
		/// overload takes Base, so object.Equals and == are unaffected.
		/// </summary>
		public bool Equals(OrderingApp.Library.Model.Base value)
		{
			bool equal = false;

			if (value != null && this.GetType() == value.GetType())
			{
				equal = this.Id.Equals(value.Id);
			}

			return equal;
		}

		/// <summary>
		/// Pads value on the left with leading up to length. With the default parity, digits are
		/// weighted 3 and 1 alternately, so the last digit of a value of exactly length characters
		/// gets 3. It returns the distance up to the next multiple of scale. For "12":
		/// "0000000000012" sums 1*1 + 2*3 = 7, giving 10 - 7 = 3. A sum of 10 gives 0 because
		/// Math.Sign(0) is 0. Blank input or any non-digit returns null.
		/// </summary>
		public static int? BarcodeCheckDigit(string value, int length = 13, char leading = Constant.BARCODE_LEADING, int parity = 2, int scale = 10)
		{
			int? checkDigit = null;

			if (!string.IsNullOrWhiteSpace(value))
			{
				value = value.Trim();

				if (value.Length < length)
				{
					value = (new string(leading, length - value.Length)) + value;
				}

				checkDigit = 0;
				int index = length % parity;

				foreach (char c in value)
				{
					if (char.IsDigit(c))
					{
                        int weightedDigit = Convert.ToInt32(c.ToString()) * (1 + (index % parity) * parity);
						checkDigit += weightedDigit;
					}
					else
					{
						checkDigit = null;
						break;
					}

					++index;
				}

				if (checkDigit.HasValue)
				{
					checkDigit %= scale;
					checkDigit = Math.Sign(checkDigit.Value) * scale - checkDigit.Value;
				}
			}

			return checkDigit;
		}
	}
}
