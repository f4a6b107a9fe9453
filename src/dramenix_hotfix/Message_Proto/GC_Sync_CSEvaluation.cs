/*
 * Message 784 carrying seven scalar fields: required ints Evaluation, LeftMillSecs and Type;
 * optional bools IsEndCopy, IsChangeStage and IsUpdateCopySceneStage; and an optional int
 * IsBoxRewardTime. Each property setter stores its value in a public backing field and raises a
 * private has-value flag, and each Specified property returns that flag alone. Because only the
 * setters raise the flags, code that fills the public underscore fields directly leaves every
 * Specified property false.
 */
using System;
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)784)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_Sync_CSEvaluation
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Evaluation
		{
			get
			{
				return this._Evaluation;
			}
			set
			{
				this._Evaluation = value;
				this.EvaluationHasVal = true;
			}
		}

		public bool EvaluationSpecified
		{
			get
			{
				return this.EvaluationHasVal;
			}
		}
		private bool EvaluationHasVal;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int LeftMillSecs
		{
			get
			{
				return this._LeftMillSecs;
			}
			set
			{
				this._LeftMillSecs = value;
				this.LeftMillSecsHasVal = true;
			}
		}

		public bool LeftMillSecsSpecified
		{
			get
			{
				return this.LeftMillSecsHasVal;
			}
		}
		private bool LeftMillSecsHasVal;
		/// <summary>
		/// For the three optional bools, an unassigned field and an assigned false both read false;
		/// only the Specified property tells them apart.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public bool IsEndCopy
		{
			get
			{
				return this._IsEndCopy;
			}
			set
			{
				this._IsEndCopy = value;
				this.IsEndCopyHasVal = true;
			}
		}

		public bool IsEndCopySpecified
		{
			get
			{
				return this.IsEndCopyHasVal;
			}
		}
		private bool IsEndCopyHasVal;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
		public bool IsChangeStage
		{
			get
			{
				return this._IsChangeStage;
			}
			set
			{
				this._IsChangeStage = value;
				this.IsChangeStageHasVal = true;
			}
		}

		public bool IsChangeStageSpecified
		{
			get
			{
				return this.IsChangeStageHasVal;
			}
		}
		private bool IsChangeStageHasVal;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
		public bool IsUpdateCopySceneStage
		{
			get
			{
				return this._IsUpdateCopySceneStage;
			}
			set
			{
				this._IsUpdateCopySceneStage = value;
				this.IsUpdateCopySceneStageHasVal = true;
			}
		}

		public bool IsUpdateCopySceneStageSpecified
		{
			get
			{
				return this.IsUpdateCopySceneStageHasVal;
			}
		}
		private bool IsUpdateCopySceneStageHasVal;
		/// <summary>
		/// This required int is at tag 6 but is declared after the optional bools; its tag, not its
		/// position, sets its place on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
				this.TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				return this.TypeHasVal;
			}
		}
		private bool TypeHasVal;
		/// <summary>
		/// Optional int at tag 7. If unassigned, it reads 0 and IsBoxRewardTimeSpecified is false,
		/// while an explicit 0 makes the flag true.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false)]
		public int IsBoxRewardTime
		{
			get
			{
				return this._IsBoxRewardTime;
			}
			set
			{
				this._IsBoxRewardTime = value;
				this.IsBoxRewardTimeHasVal = true;
			}
		}

		public bool IsBoxRewardTimeSpecified
		{
			get
			{
				return this.IsBoxRewardTimeHasVal;
			}
		}
		private bool IsBoxRewardTimeHasVal;
		public int _Evaluation;
		public int _LeftMillSecs;
		public bool _IsEndCopy;
		public bool _IsChangeStage;
		public bool _IsUpdateCopySceneStage;
		public int _Type;
		public int _IsBoxRewardTime;
	}
}
