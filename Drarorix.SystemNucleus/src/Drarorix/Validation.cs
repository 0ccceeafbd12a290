using System;
using System.Text.RegularExpressions;

namespace Drarorix
{
	/// <summary>
	/// The <see cref="Drarorix.Validation"/> class encapsulates validation operations.
	/// </summary>
	public sealed class Validation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Drarorix.Validation"/> class.
		/// </summary>
		/// <remarks>
		/// This constructor is made to be private, so that the class cannot be instantiated from the outside.
		/// </remarks>
		private Validation() { }

		/// <summary>
		/// Validates the base.
		/// </summary>
		/// <param name="baseType">Type of the base.</param>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public static bool ValidateBase(NumericBase baseType, string value)
		{
			// A baseType not handled by the switch leaves this false, so unknown bases never
			// validate.
			bool IsValid = false;

			switch (baseType)
			{
				case NumericBase.Decimal:
					// The * quantifier means an empty string matches, so "" is valid in every
					// base.
					Regex decimalValidator = new Regex("^[0-9]*$");
					IsValid = decimalValidator.IsMatch(value);
					break;
				case NumericBase.Binary:
					Regex binValidator = new Regex("^[01]*$");
					IsValid = binValidator.IsMatch(value);
					break;
				case NumericBase.Hexidecimal:
					Regex hexValidator = new Regex("^[0-9A-Fa-f]*$");
					IsValid = hexValidator.IsMatch(value);
					break;
				case NumericBase.Octal:
					Regex octValidator = new Regex("^[0-7]*$");
					IsValid = octValidator.IsMatch(value);
					break;
			}
			return IsValid;
		}

		/// <summary>
		/// Determines whether [is valid octet] [the specified value].
		/// </summary>
		/// <param name="baseType">Type of the base.</param>
		/// <param name="value">The value.</param>
		/// <returns>
		/// 	<c>true</c> if [is valid octet] [the specified value]; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsValidOctet(NumericBase baseType, string value)
		{
			bool IsValid = false;

			switch (baseType)
			{
				case NumericBase.Decimal:
					// This accepts one to three digits from 0 to 255, with leading zeros allowed.
					// "7", "007" and "199" pass; "256" fails.
					Regex decValidator = new Regex("^(([01]?[0-9]{1,2})|(2[0-4][0-9])|(25[0-5]))$");
					IsValid = decValidator.IsMatch(value);
					break;
				case NumericBase.Hexidecimal:
					// At most two hex digits, so "FF" (255) is the largest value.
					Regex hexValidator = new Regex("^[0-9A-Fa-f]{1,2}$");
					IsValid = hexValidator.IsMatch(value);
					break;
				case NumericBase.Binary:
					// At most eight bits, so "11111111" (255) is the largest value.
					Regex binValidator = new Regex("^[01]{1,8}$");
					IsValid = binValidator.IsMatch(value);
					break;
				case NumericBase.Octal:
					// An optional first digit of 0 to 3 caps the value at octal 377, which is 255.
					Regex octValidator = new Regex("^[0-3]?[0-7]{1,2}$");
					IsValid = octValidator.IsMatch(value);
					break;
			}
			return IsValid;
		}

		/// <summary>
		/// Determines whether [is valid mac address] [the specified mac address].
		/// </summary>
		/// <param name="macAddress">The MAC address.</param>
		/// <returns>
		/// 	<c>true</c> if [is valid mac address] [the specified mac address]; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsValidMacAddress(string macAddress)
		{
			// Accepts six pairs separated by '-' or ':', or twelve digits with no separators; the
			// whole input must be the address.
			Regex macAddrValidator = new Regex(@"^(([0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2})|([0-9A-Fa-f]{12}))$");
			return macAddrValidator.IsMatch(macAddress);
		}

		/// <summary>
		/// Validates an IPv4 address.
		/// </summary>
		/// <param name="ipAddress">The IP address.</param>
		/// <returns>
		/// 	<c>true</c> if [is valid IPv4 address] [the specified ip address]; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsValidIPv4Address(string ipAddress)
		{
			Regex ipAddrValidator = new Regex(@"^([01]?[0-9]{1,2}|2[0-4][0-9]|25[0-5])[.]([01]?[0-9]{1,2}|2[0-4][0-9]|25[0-5])[.]([01]?[0-9]{1,2}|2[0-4][0-9]|25[0-5])[.]([01]?[0-9]{1,2}|2[0-4][0-9]|25[0-5])$");
			return ipAddrValidator.IsMatch(ipAddress);
		}

		/// <summary>
		/// Validates an IPv6 address.
		/// </summary>
		/// <param name="ipAddress">The IP address.</param>
		/// <returns>
		/// 	<c>true</c> if the string fits the general example of an IPv6 address; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsValidIPv6Address(string ipAddress)
		{
			// Only the full eight-group form, each group four hex digits, fits. Shortened forms
			// such as "::1" or "fe80::1" do not match.
			Regex ipAddrValidator = new Regex("^[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}$");
			return ipAddrValidator.IsMatch(ipAddress);
		}

		/// <summary>
		/// Determines whether [is valid network port] [the specified port].
		/// </summary>
		/// <param name="port">The port.</param>
		/// <returns>
		/// 	<c>true</c> if [is valid network port] [the specified port]; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsValidNetworkPort(int port)
		{
			// Covers 0 to 65535. A negative int formats with '-' and so fails.
			Regex netPortValidator = new Regex("^([0-9]{1,4}|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]|6553[0-5])$");
			// Invariant culture keeps the text plain ASCII digits whatever the current culture is.
			return netPortValidator.IsMatch(port.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Determines whether [is valid subnet mask] [the specified subnet mask].
		/// </summary>
		/// <param name="subnetMask">The subnet mask.</param>
		/// <returns>
		/// 	<c>true</c> if [is valid subnet mask] [the specified subnet mask]; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsValidSubnetMask(string subnetMask)
		{
			Regex subnetMaskValidator = new Regex(@"^(255\.((255\.(255\.(0|128|192|224|240|248|252|254|255)|(0|128|192|224|240|248|252|254)\.0))|((0|128|192|224|240|248|252|254)\.0\.0)))$");
			return subnetMaskValidator.IsMatch(subnetMask);
		}
	}
}
