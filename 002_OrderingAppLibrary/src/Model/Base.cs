using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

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

		public bool Equals(OrderingApp.Library.Model.Base value)
		{
			bool flag = false;

			if (value != null && this.GetType() == value.GetType())
			{
				flag = this.Id.Equals(value.Id);
			}

			return flag;
		}

		public static int? BarcodeCheckDigit(string value, int length = 13, char leading = '0', int parity = 2, int scale = 10)
		{
			int? num = null;

			if (!string.IsNullOrWhiteSpace(value))
			{
				value = value.Trim();

				if (value.Length < length)
				{
					value = (new string(leading, length - value.Length)) + value;
				}

				num = 0;
				int index = length % parity;

				foreach (char c in value)
				{
					if (char.IsDigit(c))
					{
                        int num1 = Convert.ToInt32(c.ToString()) * (1 + (index % parity) * parity);
						num += num1;
					}
					else
					{
						num = null;
						break;
					}

					++index;
				}

				if (num.HasValue)
				{
					num %= scale;
					num = Math.Sign(num.Value) * scale - num.Value;
				}
			}

			return num;
		}
	}
}
