/*
 * Anchored Regex checks for numeric bases, octets, network addresses, ports, subnet masks, postal
 * and area codes, plus helpers that classify a machine name as local and split a command line. The
 * methods share no state, and each check builds a new Regex per call.
 */
namespace Drarorix.Toolkit
{
	using System;
	using System.Linq;
	using System.Text.RegularExpressions;
	using System.Globalization;
	
	public enum DataType
	{
		IPv4,
		IPv6,
		NetworkPort,
		ZipUS,
		ZipCA,
		AreaCode,
		EmailAddress
	}
	
	public enum NumericBase
	{
		Binary,
		Octal, 
		Decimal,
		Hexidecimal
	}
	
	public sealed class DataEvaluation
	{
		// Static class, no instantiation.
		private DataEvaluation() { }
		
		public static bool ValidateBase(NumericBase baseType, string value)
		{
			bool result = false;
			
			// Patterns use *, so an empty string returns true.
			switch(baseType)
			{
				case NumericBase.Decimal:
					var decRegex = new Regex(@"^[0-9]*$");
					result = decRegex.IsMatch(value);
					break;
				case NumericBase.Binary:
					var binRegex = new Regex(@"^[01]*$");
					result = binRegex.IsMatch(value);
					break;
				case NumericBase.Hexidecimal:
					var hexRegex = new Regex(@"^[0-9A-Fa-f]*$");
					result = hexRegex.IsMatch(value);
					break;
				case NumericBase.Octal:
					var octRegex = new Regex(@"^[0-7]*$"); 	
					result = octRegex.IsMatch(value);
					break;
			}

			return result;
		}
		
		public static bool IsValidOctet(NumericBase baseType, string value)
		{
			bool result = false;
			
			// One byte in each base: decimal 0 to 255, hex one or two digits, binary up to eight,
			// octal up to 377 since the first digit is capped at 3.
			switch(baseType)
			{
				case NumericBase.Decimal:
					var decRegex = new Regex(@"^(([01]?[0-9]{1,2})|(2[0-4][0-9])|(25[0-5]))$");
					result = decRegex.IsMatch(value);
					break;
				case NumericBase.Hexidecimal:
					var hexRegex = new Regex(@"^[0-9A-Fa-f]{1,2}$");
					result = hexRegex.IsMatch(value);
					break;
				case NumericBase.Binary:
					var binRegex = new Regex(@"^[01]{1,8}$");
					result = binRegex.IsMatch(value);
					break;
				case NumericBase.Octal:
					var octRegex = new Regex(@"^[0-3]?[0-7]{1,2}$"); 	
					result = octRegex.IsMatch(value);
					break;
			}

			return result;
		}
		
		public static bool IsValidMacAddress(string macAddress)
		{
			var regex = new Regex(@"^(([0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2}[-:][0-9A-Fa-f]{2})|([0-9A-Fa-f]{12}))$");
			return regex.IsMatch(macAddress);
		}
		
		public static bool IsValidIPv4Address(string ipAddress)
		{	
			var regex = new Regex(@"^([01]?[0-9]{1,2}|2[0-4][0-9]|25[0-5])[.]([01]?[0-9]{1,2}|2[0-4][0-9]|25[0-5])[.]([01]?[0-9]{1,2}|2[0-4][0-9]|25[0-5])[.]([01]?[0-9]{1,2}|2[0-4][0-9]|25[0-5])$");
			return regex.IsMatch(ipAddress);
		}
		
		public static bool IsValidIPv6Address(string ipAddress)
		{
			// Only eight full four-digit groups match; the :: shorthand is rejected.
			var regex = new Regex(@"^[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}:[0-9A-Fa-f]{4}$");
			return regex.IsMatch(ipAddress);
		}
		
		public static bool IsValidNetworkPort(int port)
		{
			// Matches 0 to 65535; 65536 and negatives fail.
			var regex = new Regex(@"^([0-9]{1,4}|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]|6553[0-5])$");
			return regex.IsMatch(port.ToString(CultureInfo.InvariantCulture));
		}
		
		public static bool IsValidSubnetMask(string subnetMask)
		{
			var subnetMaskRegex = new Regex(@"^(255\.((255\.(255\.(0|128|192|224|240|248|252|254|255)|(0|128|192|224|240|248|252|254)\.0))|((0|128|192|224|240|248|252|254)\.0\.0)))$");
			return subnetMaskRegex.IsMatch(subnetMask);
		}
		
		public static bool IsValidZipCodeUS(string zipCode)
		{
			var regex = new Regex(@"^[0-9]{5}(-[0-9]{4})?$");
			return regex.IsMatch(zipCode);
		}
		
		public static bool IsValidZipCodeUK(string zipCode)
		{
			// Uppercase only, with exactly one whitespace before the final digit and two letters.
			var regex = new Regex(@"^[A-Z](([0-9][0-9A-Z]?)|([A-Z][0-9][0-9A-Z]?))\s[0-9][A-Z]{2}$");
			return regex.IsMatch(zipCode);
		}
		
		public static bool IsValidZipCodeCA(string zipCode)
		{
			var regex = new Regex(@"^[A-Z][0-9][A-Z]\s?[0-9][A-Z][0-9]$");
			return regex.IsMatch(zipCode);
		}
		
		public static bool IsValidAreaCode(string areaCode)
		{
			// First digit is not 1 and the last two are not both 1: 212 passes, 211 fails.
			var regex = new Regex(@"^[02-9](([1][02-9])|([02-9][0-9]))$");
			return regex.IsMatch(areaCode);
		}
		
		// Support Methods.
		public static bool IsRemoteMachine(string machineName)
		{
			string name = machineName.ToUpperInvariant();
			
			if(name == Environment.MachineName.ToUpperInvariant()
				|| name == "127.0.0.1" || name == "LOCALHOST" || name == ".")
			{
				return false;
			}
			
			return true;
		}
		
		public static string[] GetProcessInfoFromCommandLine(string commandLine)
		{
			string fileName = commandLine;
			string arguments = "";
			
			// File name runs to the closing quote; arguments start two past it, skipping the quote
			// and a space.
			if(commandLine.StartsWith("\""))
			{
				fileName = commandLine.Substring(0, commandLine.IndexOf('"', 1)).Trim('"');
				if(commandLine.IndexOf('"', 1) + 2 <= commandLine.Length)
					arguments = commandLine.Substring(commandLine.IndexOf('"', 1) + 2);
			}
			
			else
			{
				// Zero means not found; a quote at position zero was handled above.
				var spaceIndex = 0;
				var quoteIndex = 0;
				
				if(commandLine.Contains('"'))
					quoteIndex = commandLine.IndexOf('"', 0);
				
				if(commandLine.Contains(" "))
					spaceIndex = commandLine.IndexOf(' ', 0);
				
				if(spaceIndex == 0 && quoteIndex == 0)
				{
					fileName = commandLine; 
				}
				
				else if(quoteIndex > 0 && (spaceIndex == 0 || quoteIndex < spaceIndex))
				{
					// A quote before any space ends the file name: run"a b" gives run and a b".
					fileName = commandLine.Substring(0, quoteIndex);
					arguments = commandLine.Substring(quoteIndex + 1);
				}
				
				else
				{
					// For example, app.exe -x gives app.exe and -x.
					fileName = commandLine.Substring(0, spaceIndex);
					arguments = commandLine.Substring(spaceIndex + 1);
				}
			}
			
			// Index 0 is the file name, index 1 the arguments.
			return new string[] { fileName, arguments };
		}
	}
}
