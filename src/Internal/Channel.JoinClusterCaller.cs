/*
 * Builds a join-cluster request from public fields and sends it through the owning Channel with
 * call number 504, either blocking through Call or with callbacks through CallAsync. A subclass
 * supplies Convert, which turns the JoinClusterSuccess reply into the caller's result type T.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	public abstract partial class Channel
	{
		public abstract class JoinClusterCaller<T>
		{
			public Channel Channel;
			private bool inUse;
			private Callback<T> onSuccess;
			/// <summary>
			/// Runs on every successful reply before any result reaches the caller, directly in
			/// Call and through success in CallAsync.
			/// </summary>
			public abstract T Convert(JoinClusterSuccess output);
			public string ClusterAccessKey;
			public bool IsDevelopmentServer;
			public List<int> Ports;
			public string MachineName;
			public string Version;
			public string MachineId;
			public string os;
			public string cpu;
			public uint cpuCores;
			public uint cpuLogicalCores;
			public uint cpuAddressWidth;
			public uint cpuMaxClockSpeed;
			public uint ramMegabytes;
			public uint ramSpeed;
			public T Call()
			{
				// Field values are copied into a new arguments object at call time, except Ports,
				// which is assigned as the same list reference rather than copied.
				return Convert(Channel.Call<JoinClusterArguments, JoinClusterSuccess, PlayerIOError>(504, new JoinClusterArguments(){
					ClusterAccessKey = ClusterAccessKey,
					IsDevelopmentServer = IsDevelopmentServer,
					Ports = Ports,
					MachineName = MachineName,
					Version = Version,
					MachineId = MachineId,
					Os = os,
					Cpu = cpu,
					CpuCores = cpuCores,
					CpuLogicalCores = cpuLogicalCores,
					CpuAddressWidth = cpuAddressWidth,
					CpuMaxClockSpeed = cpuMaxClockSpeed,
					RamMegabytes = ramMegabytes,
					RamSpeed = ramSpeed
				}));
			}
			public void CallAsync(Callback<T> onSuccess, Callback<PlayerIOError> onError)
			{
				// inUse is set here and never cleared in this class, so each instance accepts one
				// CallAsync and a second one throws. Call does not check the flag.
				if (!inUse)
				{
					inUse = true;
					this.onSuccess = onSuccess;
					// onError is handed straight to the channel, while success is routed through
					// the success method so the reply is converted first.
					Channel.Call<JoinClusterArguments, JoinClusterSuccess, PlayerIOError>(504, new JoinClusterArguments(){
						ClusterAccessKey = ClusterAccessKey,
						IsDevelopmentServer = IsDevelopmentServer,
						Ports = Ports,
						MachineName = MachineName,
						Version = Version,
						MachineId = MachineId,
						Os = os,
						Cpu = cpu,
						CpuCores = cpuCores,
						CpuLogicalCores = cpuLogicalCores,
						CpuAddressWidth = cpuAddressWidth,
						CpuMaxClockSpeed = cpuMaxClockSpeed,
						RamMegabytes = ramMegabytes,
						RamSpeed = ramSpeed
					}, success, onError);
					return;
				}
				throw new System.Exception("Caller already in use");
			}
			private void success(JoinClusterSuccess output)
			{
				T r = Convert(output);
				// A null onSuccess is allowed: the reply is still converted, and the result is
				// then dropped.
				if (this.onSuccess != null) 
					this.onSuccess(r);
			}
		}
	}
}
