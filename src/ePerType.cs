/*
 * Values are distinct bits, so one person can combine several types.
 */
using System;
namespace ObvaNex
{
	[Flags()]
	public enum ePerType
	{
		Patient = 1,
		Contact = 2,
		Staff = 4,
		Practitioner = 8,
	}
}
