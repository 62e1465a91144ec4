/*
 * Reports whether a component runs under a forms designer. A sited component answers from its
 * site's DesignMode flag. An unsited one is checked by scanning the call stack for a method
 * declared on a type that implements IDesignerHost.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Reflection;

namespace CyveTix.Additional
{
	public sealed class DesignerDetector
	{
		private static readonly Type	sm_Interface_Match	= typeof(IDesignerHost);
		private const int				START_FRAME			= 4;

		//-------------------------------------------------------------------------
		public DesignerDetector()
		{
		}

		//-------------------------------------------------------------------------
		public static bool IsComponentInDesignMode(IComponent component)
		{
			if (component.Site != null)
			{
				return component.Site.DesignMode;
			}

			StackTrace stack_trace = new StackTrace();
			int frame_count = stack_trace.FrameCount - 1;
			// Checks frames from START_FRAME up to, but not including, the outermost frame. If the
			// stack has five or fewer frames, the loop never runs and the result is false.
			for (int i = START_FRAME; i < frame_count; i ++)
			{
				StackFrame stack_frame = stack_trace.GetFrame(i);
				MethodBase method_base = stack_frame.GetMethod();
				Type type = method_base.DeclaringType;
				if (sm_Interface_Match.IsAssignableFrom(type) == true)
				{
					return true;
				}
			}

			return false;
		}
	}
}
