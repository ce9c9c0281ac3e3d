/*
 * Wraps program_id in a program-select request body and sends it through SysRequest.Request, which
 * decides when responseDel receives the status code.
 */
using System;
using Comm.Api;
using Comm.Core.Api.Program.Select;
using Request = Comm.Core.Api.Program.Select.Request;

public class SysRequestActing {
	public static void SelectProgram(Int32 program_id, Action <Comm.Api.enStatusCode> responseDel) {
		Request.Main body = new Request.Main();
			body.program_id = program_id;

		SysRequest.Request(enApiType.ProgramSelect, responseDel, body);
	}
}
