/*
 * Rule operators numbered 0 to 13, carrying no Description attributes.
 */
namespace DorneRen.Core.Data.Extensions.Rules.Enums
{
	public enum OperatorType
	{
		Uknown,
		LT,
		GT,
		LTE,
		GTE,
		EQ,
		NEQ,
		AND,
		OR,
		ADD,
		MINUS,
		DEVIDE,
		MULTIPLY,
		NOOP,
	}
}
