/*
 * Four ways movement may carry into a jump, from None to PermaLocked.
 */
using System;

[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
