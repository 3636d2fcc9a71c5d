/*
 * Reads and changes the volume, left/right balance and mute state of the speakers, wave-out and
 * microphone lines through the Windows multimedia mixer API, and raises events when those controls
 * change. Every public property and method goes through one lookup step: lazily open the mixer
 * into the shared `_hmixer` handle, find the line by component type, then find its volume or mute
 * control. It then reads or writes that control's value through an unmanaged buffer that is freed
 * in the same call. Volumes are exposed as 0–255 and scaled by 257 to the mixer's 0–65535 range.
 * Change notifications only arrive when a window handle is supplied: the mixer is opened with that
 * window as its callback, and a nested `NativeWindow` subclasses the same handle so `WndProc` can
 * turn control-change messages into events.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// GSoundControl 控制系统声音组件。
    /// </summary>
    [DefaultEvent("SystemSpeakersVolumeChange")]
    [DefaultProperty("SystemVolumeStep")]
    [ToolboxItem(true)]
    [Description("GSoundControl 控制系统声音组件。")]
    public class GSoundControl : Component
    {
        /// <summary>
        /// Mirrors the native mixer capabilities record field by field, since C# structs default to
        /// sequential layout; it appears only in the `mixerGetDevCapsA` declaration below.
        /// </summary>
        private struct MIXERCAPS
        {
            // Fields
            public int wMid;
            public int wPid;
            public int vDriverVersion;
            /// <summary>
            /// Marshals as an inline fixed-length character buffer of the stated size. With no
            /// CharSet on the struct this is ANSI, which matches the "A" entry points used here.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAXPNAMELEN)]
            public string szPname;
            public int fdwSupport;
            public int cDestinations;
        }

        /// <summary>
        /// Native line description. `cbStruct` and `dwComponentType` are filled in before
        /// `mixerGetLineInfoA` runs, and the call writes back `dwLineID`, which `GetLineContrl`
        /// then uses to ask for the line's controls.
        /// </summary>
        private struct MIXERLINE
        {
            public int cbStruct;
            public int dwDestination;
            public int dwSource;
            public int dwLineID;
            public int fdwLine;
            public int dwUser;
            public int dwComponentType;
            public int cChannels;
            public int cConnections;
            public int cControls;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MIXER_SHORT_NAME_CHARS)]
            public string szShortName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MIXER_LONG_NAME_CHARS)]
            public string szName;
            public int dwType;
            public int dwDeviceID;
            public int wMid;
            public int wPid;
            public int vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAXPNAMELEN)]
            public string szPname;
        }

        /// <summary>
        /// Request block for `mixerGetLineControlsA`: which line, which control type, how many
        /// controls and how large each control record is. The results are written to the buffer at
        /// `pamxctrl`.
        /// </summary>
        private struct MIXERLINECONTROLS
        {
            public int cbStruct;
            public int dwLineID;
            public int dwControl;
            public int cControls;
            public int cbmxctrl;
            /// <summary>
            /// Points to unmanaged memory that the caller allocates and frees. It must hold
            /// `cControls` records of `cbmxctrl` bytes each.
            /// </summary>
            public IntPtr pamxctrl;
        }

        /// <summary>
        /// Managed view of one control record. `PtrToStructure` copies only the fields declared
        /// here out of the larger native buffer, so their order and sizes must match the start of
        /// the native record.
        /// </summary>
        private struct MIXERCONTROL
        {
            // Fields
            public int cbStruct;
            public int dwControlID;
            public int dwControlType;
            public int fdwControl;
            public int cMultipleItems;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MIXER_SHORT_NAME_CHARS)]
            public string szShortName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MIXER_LONG_NAME_CHARS)]
            public string szName;
            /// <summary>
            /// The control's value range. `SetSystemVolume` clamps requested levels to it before
            /// writing.
            /// </summary>
            public int lMinimum;
            public int lMaximum;
            [MarshalAs(UnmanagedType.U4)]
            public int reserved;
        }

        /// <summary>
        /// Describes a control value transfer: which control, how many channels, the size of each
        /// detail record, and the unmanaged buffer at `paDetails` that holds them.
        /// </summary>
        private struct MIXERCONTROLDETAILS
        {
            public int cbStruct;
            public int dwControlID;
            public int cChannels;
            public int item;
            public int cbDetails;
            public IntPtr paDetails;
        }

        private struct MIXERCONTROLDETAILS_UNSIGNED
        {
            public int dwValue;
        }

        /// <summary>
        /// Two-channel unsigned value with left first and right second; used whenever `cChannels`
        /// is 2.
        /// </summary>
        private struct MIXERCONTROLDETAILS_UNSIGNED1
        {
            public int dwValueL;
            public int dwValueR;
        }

        /// <summary>
        /// Mute state as an integer. This code writes 1 for muted and 0 for unmuted, and
        /// `GetSystemMute` treats only 1 as muted.
        /// </summary>
        private struct MIXERCONTROLDETAILS_BOOLEAN
        {
            public int fValue;
        }

        #region 定义常量
        private const int MMSYSERR_NOERROR = 0;
        private const int MAXPNAMELEN = 32; // 最大设备名长度速记
        private const int MIXER_LONG_NAME_CHARS = 64;
        private const int MIXER_SHORT_NAME_CHARS = 16;
        private const int MIXER_GETLINEINFOF_COMPONENTTYPE = 0x3;
        private const int MIXER_GETCONTROLDETAILSF_VALUE = 0x0;
        private const int MIXER_GETLINECONTROLSF_ONEBYTYPE = 0x2;
        private const int MIXER_SETCONTROLDETAILSF_VALUE = 0x0;
        private const int MIXERLINE_COMPONENTTYPE_DST_FIRST = 0x0;
        /// <summary>
        /// The speakers destination line type is 0 + 4 = 4.
        /// </summary>
        private const int MIXERLINE_COMPONENTTYPE_DST_SPEAKERS = (MIXERLINE_COMPONENTTYPE_DST_FIRST + 4);
        private const int MIXERLINE_COMPONENTTYPE_SRC_FIRST = 0x1000;
        private const int MIXERLINE_COMPONENTTYPE_SRC_MICROPHONE = (MIXERLINE_COMPONENTTYPE_SRC_FIRST + 3);
        /// <summary>
        /// Source line types are offsets from 0x1000, so the microphone is 0x1003 and wave-out is
        /// 0x1008.
        /// </summary>
        private const int MIXERLINE_COMPONENTTYPE_SRC_WAVEOUT = (MIXERLINE_COMPONENTTYPE_SRC_FIRST + 8);
        private const int MIXERCONTROL_CT_UNITS_BOOLEAN = 0x00010000;
        private const int MIXERCONTROL_CT_UNITS_UNSIGNED = 0x00030000;
        private const int MIXERCONTROL_CT_CLASS_SWITCH = 0x20000000;
        private const int MIXERCONTROL_CT_CLASS_FADER = 0x50000000;
        private const int MIXERCONTROL_CT_SC_SWITCH_BOOLEAN = 0x0;
        private const int MIXER_OBJECTF_MIXER = 0x0;

        private const int MIXERCONTROL_CONTROLTYPE_FADER = (MIXERCONTROL_CT_CLASS_FADER | MIXERCONTROL_CT_UNITS_UNSIGNED);
        /// <summary>
        /// Volume fader control type: (0x50000000 | 0x00030000) + 1 = 0x50030001.
        /// </summary>
        private const int MIXERCONTROL_CONTROLTYPE_VOLUME = (MIXERCONTROL_CONTROLTYPE_FADER + 1);

        // MIXERCONTROL_CONTROLTYPE_MUTE   // 静音是否打开
        private const int MIXERCONTROL_CONTROLTYPE_BOOLEAN = MIXERCONTROL_CT_CLASS_SWITCH | MIXERCONTROL_CT_UNITS_BOOLEAN;
        /// <summary>
        /// Mute switch control type: (0x20000000 | 0x00010000) + 2 = 0x20010002.
        /// </summary>
        private const int MIXERCONTROL_CONTROLTYPE_MUTE = (MIXERCONTROL_CONTROLTYPE_BOOLEAN + 2);

        /// <summary>
        /// Passed to `mixerOpen` so that mixer notifications are posted to the window handle given
        /// as the callback.
        /// </summary>
        private const int CALLBACK_WINDOW = 0x00010000;
        private const int MM_MIXM_LINE_CHANGE = 976;
        /// <summary>
        /// Message the mixer posts to the callback window when a control value changes. Its LParam
        /// carries the ID of the changed control, which `SystemVolumeChange` matches against the
        /// known IDs.
        /// </summary>
        private const int MM_MIXM_CONTROL_CHANGE = 977;

        #endregion

        #region 定义成员
        /// <summary>
        /// Mixer handle shared by every call. A value of 0 means not open: `GetLineContrl` opens it
        /// on demand, and `Close` resets it to 0 so the next access reopens it.
        /// </summary>
        private int _hmixer = 0;
        //协助监听系统声音改变的窗口
        private VolumeCallbackWindows _callbackWindow;

        /// <summary>
        /// Speakers 音量改变。
        /// </summary>
        [Description("Speakers 音量改变。")]
        [Category("系统声音")]
        public event SystemVolumeChangeEventHandler SystemSpeakersVolumeChange;

        /// <summary>
        /// Speakers 音静音改变。
        /// </summary>
        [Category("系统声音")]
        [Description("Speakers 音静音改变。")]
        public event SystemVolumeMutedEventHandler SystemSpeakersMuteChange;

        /// <summary>
        /// WAVE 音量改变。
        /// </summary>
        [Category("系统声音")]
        [Description("WAVE 音量改变。")]
        public event SystemVolumeChangeEventHandler SystemWaveVolumeChange;

        /// <summary>
        /// WAVE 静音改变。
        /// </summary>
        [Category("系统声音")]
        [Description("WAVE 静音改变。")]
        public event SystemVolumeMutedEventHandler SystemWaveMuteChange;
        /// <summary>
        /// MicroPhone 音量改变。
        /// </summary>
        [Description("MicroPhone 音量改变。")]
        [Category("系统声音")]
        public event SystemVolumeChangeEventHandler SystemMicroPhoneVolumeChange;
        /// <summary>
        /// MicroPhone 静音改变。
        /// </summary>
        [Category("系统声音")]
        [Description("MicroPhone 静音改变。")]
        public event SystemVolumeMutedEventHandler SystemMicroPhoneMuteChange;
        #endregion

        /// <summary>
        /// Builds the component with no window handle, so no callback window is created and no
        /// change events are raised until `Handle` is set.
        /// </summary>
        public GSoundControl()
        {
        }

        public GSoundControl(System.ComponentModel.IContainer container)
        {
            // Registers with the designer container so that disposing the container disposes this
            // component, which closes the mixer.
            container.Add(this);
        }

        /// <summary>
        /// 通过句柄创建 GSoundControl 组件。
        /// </summary>
        /// <param name="handle">主窗口句柄。</param>
        public GSoundControl(IntPtr handle)
        {
            // Stores the handle before creating the callback window, because
            // `VolumeCallbackWindows` reads `owner.Handle` in its constructor to subclass it.
            this._handle = handle;
    
            //创建协助的窗口
            _callbackWindow = new VolumeCallbackWindows(this);
        }

        /// <summary>
        /// Window that receives mixer notifications and is passed to `mixerOpen` as the callback
        /// target. `Close` sets it back to zero.
        /// </summary>
        private IntPtr _handle = IntPtr.Zero;
        /// <summary>
        /// 获取或设置句柄。
        /// </summary>
        /// <remarks>
        /// 在改变句柄的时候，它会关闭上一次的句柄，重新获取句柄。
        /// </remarks>
        public IntPtr Handle
        {
            get { return _handle; }
            // Switching windows closes any open mixer first, so the next lookup reopens it with
            // the new window as callback, and then re-subclasses the new handle.
            set
            {
                if (_hmixer > 0) //如果已经打开，则关闭
                {
                    // `Close` also clears `_handle` and releases and nulls the callback window, so
                    // both are rebuilt below.
                    Close();
                }

                _handle = value;

                if (_callbackWindow != null)
                {
                    // Only reached when the mixer was not open, since `Close` already released and
                    // nulled the window; this detaches the old subclass before a new one is
                    // created.
                    _callbackWindow.ReleaseHandle();
                }

                //当改变句柄之后，重新监听系统音量改变
                _callbackWindow = new VolumeCallbackWindows(this);
            }
        }

        #region 获取或设置系统声音
        /// <summary>
        /// 获取系统波形声音音量值（最大音量为255）。
        /// </summary>
        /// <value>
        /// 0-255的整数。
        /// </value>
        [Category("系统音量设置")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("获取系统波形声音音量值（最大音量为255）。")]
        public int SystemWaveVolume
        {
            get
            {
                // Returns 0–255. A failed read also yields 0, because the -1 fallback divided by
                // 257 truncates to 0.
                return GetSystemVolume(MixerLineComponeType.WAVEOUT);
            }
            set
            {
                // Values are not range-checked here. `SetSystemVolume` clamps the scaled level to
                // the control's minimum and maximum, except on the microphone path.
                SetSystemVolume(MixerLineComponeType.WAVEOUT, value);
            }
        }

        /// <summary>
        /// 获取系统主声音音量值（最大音量为255）。
        /// </summary>
        /// <value>
        /// 0-255的整数。
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("系统音量设置")]
        [Description("获取系统主声音音量值（最大音量为255）。")]
        public int SystemSpeakersVolume
        {
            get
            {
                return GetSystemVolume(MixerLineComponeType.SPEAKERS);
            }
            set
            {
                SetSystemVolume(MixerLineComponeType.SPEAKERS, value);
            }
        }

        /// <summary>
        /// 获取系统麦克风声音音量值（最大音量为255）。
        /// </summary>
        /// <value>
        /// 0-255的整数。
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("获取系统麦克风声音音量值（最大音量为255）。")]
        [Category("系统音量设置")]
        [Browsable(false)]
        public int SystemMicroPhoneVolume
        {
            get
            {
                return GetSystemVolume(MixerLineComponeType.MICROPHONE);
            }
            set
            {
                SetSystemVolume(MixerLineComponeType.MICROPHONE, value);
            }
        }

        /// <summary>
        /// 获取和设置系统波形声音声道。
        /// </summary>
        [Description("获取和设置系统波形声音声道。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("系统音量设置")]
        public AudioSource SystemWaveAudioSource
        {
            get
            {
                int vCurrentVolL;
                int vCurrentVolR;
                // Reads both channels as a stereo pair; the louder side decides the result.
                GetSystemVolume(out vCurrentVolL, out vCurrentVolR, MixerLineComponeType.WAVEOUT, false);

                // For example left 40000 and right 0 gives Left. Equal levels, including the -1/-1
                // a failed read leaves, fall through to Stereo.
                if (vCurrentVolL > vCurrentVolR)
                {
                    return AudioSource.Left;
                }
                else if (vCurrentVolL < vCurrentVolR)
                {
                    return AudioSource.Right;
                }

                return AudioSource.Stereo;
            }
            set
            {
                // Moves the current loudest channel level to the chosen side, or to both for
                // Stereo, without changing the overall level.
                SetSystemVolSource(MixerLineComponeType.WAVEOUT, value);
            }
        }

        /// <summary>
        /// 获取和设置系统主声音声道。
        /// </summary>
        /// <value>
        /// <see cref="AudioSource">AudioSource</see> 枚举。
        /// </value>
        [Category("系统音量设置")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("获取和设置系统主声音声道。")]
        public AudioSource SystemSpeakersAudioSource
        {
            get
            {
                int vCurrentVolL;
                int vCurrentVolR;
                // Same channel comparison as `SystemWaveAudioSource`, applied to the speakers
                // line.
                GetSystemVolume(out vCurrentVolL, out vCurrentVolR, MixerLineComponeType.SPEAKERS, false);
          
                if (vCurrentVolL > vCurrentVolR)
                {
                    return AudioSource.Left;
                }
                else if (vCurrentVolL < vCurrentVolR)
                {
                    return AudioSource.Right;
                }

                return AudioSource.Stereo;
            }
            set
            {
                SetSystemVolSource(MixerLineComponeType.SPEAKERS, value);
            }
        }

        /// <summary>
        /// 获取或设置系统 WAVE 静音。true：静音；false：取消静音。
        /// </summary>
        /// <value>
        /// true：静音，false：取消静音。
        /// </value>
        [Category("系统音量设置")]
        [Description("获取或设置系统 WAVE 静音。true：静音；false：取消静音。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SystemWaveMute
        {
            // A failed read returns false, meaning not muted, after an error is logged.
            get { return GetSystemMute(MixerLineComponeType.WAVEOUT); }
            set { SetSystemMute(MixerLineComponeType.WAVEOUT, value); }
        }

        /// <summary>
        /// 获取或设置系统主声音静音。true：静音；false：取消静音。
        /// </summary>
        /// <value>
        /// true：静音，false：取消静音。
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("获取或设置系统主声音静音。true：静音；false：取消静音。")]
        [Category("系统音量设置")]
        public bool SystemSpeakersMute
        {
            get { return GetSystemMute(MixerLineComponeType.SPEAKERS); }
            set { SetSystemMute(MixerLineComponeType.SPEAKERS, value); }
        }

        /// <summary>
        /// 获取或设置系统麦克风声音静音。true：静音；false：取消静音。
        /// </summary>
        /// <value>
        /// true：静音，false：取消静音。
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("获取或设置系统麦克风声音静音。true：静音；false：取消静音。")]
        [Category("系统音量设置")]
        public bool SystemMicroPhoneMute
        {
            get { return GetSystemMute(MixerLineComponeType.MICROPHONE); }
            set { SetSystemMute(MixerLineComponeType.MICROPHONE, value); }
        }

        /// <summary>
        /// Step in 0–255 units applied by `SystemVolIncrease` and `SystemVolDecrease`. It is not
        /// validated; the results are clamped to 0–255 there.
        /// </summary>
        private int _systemVolumeStep = 15;
        /// <summary>
        /// 获取或设置每次增加或减少的音量值（默认15）。注意：这个是直接调节系统的音量。
        /// </summary>
        [DefaultValue(15)]
        [Category("系统音量设置")]
        [Description("获取或设置每次增加或减少的音量值（默认15）。注意：这个是直接调节系统的音量。")]
        public int SystemVolumeStep
        {
            get { return _systemVolumeStep; }
            set { _systemVolumeStep = value; }
        }
        #endregion

        #region 系统声音操作
        #region 获取系统声音设备
        /// <summary>
        /// Opens the mixer with the current `Handle` as the notification window and stores the
        /// handle in `_hmixer`. The return code is ignored, so callers test `_hmixer` to see
        /// whether the open worked.
        /// </summary>
        private void MixerOpen()
        {
            //打开系统声音设置
            mixerOpen(out _hmixer, MIXER_OBJECTF_MIXER, (int)Handle, 0, CALLBACK_WINDOW);
        }
        #endregion

        #region 获取声音控制
        /// <summary>
        /// 获取声音控制。
        /// </summary>
        /// <param name="componentType"></param>
        /// <param name="ctrlType"></param>
        /// <param name="mxc"></param>
        /// <returns></returns>
        private bool GetLineContrl(int componentType, int ctrlType, out MIXERCONTROL mxc)
        {
            // Finds the control of type `ctrlType` on the line of type `componentType` and returns
            // it in `mxc`. It returns true only if both the line lookup and the control lookup
            // succeed; on failure `mxc` stays a zeroed struct.
            MIXERLINECONTROLS mlc = new MIXERLINECONTROLS();
            MIXERLINE ml = new MIXERLINE(); 
            mxc = new MIXERCONTROL();

            bool BoolRet = false;
            int mmRes = -1;

            //如果没有打开，则打开
            if (_hmixer < 1)
            {
                // Lazy open: every read and write passes through here, so the mixer is opened on
                // first use and reopened after `Close`.
                MixerOpen();
            }

            if (_hmixer > 0)
            {
                // The API checks `cbStruct` against the size of the structure it was given, so
                // this must be set before the call.
                ml.cbStruct = Marshal.SizeOf(ml);
                ml.dwComponentType = componentType;
                //获取声音线
                mmRes = mixerGetLineInfoA(_hmixer, ref ml, MIXER_GETLINEINFOF_COMPONENTTYPE);

                if (mmRes == MMSYSERR_NOERROR)
                {
                    // The same byte count is used for the allocation, for `cbmxctrl` reported to
                    // the API, and for `mxc.cbStruct`, so all three must stay equal.
                    int sizeMixerControl = 152;
                    // This buffer comes from the CoTaskMem allocator and is freed once the control
                    // record has been read from it.
                    mlc.pamxctrl = Marshal.AllocCoTaskMem(sizeMixerControl);

                    mlc.cbStruct = Marshal.SizeOf(mlc);
                    mlc.dwLineID = ml.dwLineID;
                    mlc.dwControl = ctrlType;
                    // With the one-by-type flag, exactly one control record is returned: the
                    // line's first control of the requested type.
                    mlc.cControls = 1;
                    mlc.cbmxctrl = sizeMixerControl;
                    mxc.cbStruct = sizeMixerControl;

                    mmRes = mixerGetLineControlsA(_hmixer, ref mlc, MIXER_GETLINECONTROLSF_ONEBYTYPE);

                    if (mmRes == MMSYSERR_NOERROR)
                    {
                        BoolRet = true;
                        // Copied out before the buffer is freed on the next line, because `mxc`
                        // must not point into released memory.
                        mxc = (MIXERCONTROL)Marshal.PtrToStructure(mlc.pamxctrl, typeof(MIXERCONTROL));
                    }
                    Marshal.FreeCoTaskMem(mlc.pamxctrl);
                }
            }
            return BoolRet;
        }
        #endregion

        #region 获取控制的 ID
        /// <summary>
        /// 获取控制的 id。
        /// </summary>
        /// <param name="mixerLCT"></param>
        /// <param name="VolumeControlID"></param>
        /// <param name="MuteControlID"></param>
        private void GetControlID(MixerLineComponeType mixerLCT, out int VolumeControlID, out int MuteControlID)
        {
            // Looks up the volume and mute control IDs of one line so that incoming change
            // messages can be matched by ID. The return values of both lookups are ignored, so a
            // failed lookup yields the ID of a zeroed struct.
            MIXERCONTROL mxc;
            MIXERCONTROL muteMxc;
            VolumeControlID = -1;
            MuteControlID = -1;

            int componentType = (int)mixerLCT;
            int controlType = MIXERCONTROL_CONTROLTYPE_VOLUME;
            int muteControlType = MIXERCONTROL_CONTROLTYPE_MUTE;

            GetLineContrl(componentType, controlType, out mxc);
            GetLineContrl(componentType, muteControlType, out muteMxc);

            VolumeControlID = mxc.dwControlID;
            MuteControlID = muteMxc.dwControlID;
        }
        #endregion

        #region 获取声音大小
        /// <summary>
        /// 获取声音大小。
        /// </summary>
        /// <param name="componentType"></param>
        /// <param name="ctrlType"></param>
        /// <param name="vCurrentVolL"></param>
        /// <param name="vCurrentVolR"></param>
        /// <param name="MaxVol"></param>
        /// <param name="MinVol"></param>
        /// <param name="bMono"></param>
        /// <returns></returns>
        private bool GetVolumeControl(int componentType, int ctrlType, out int vCurrentVolL, out int vCurrentVolR, out int MaxVol, out int MinVol, bool bMono)
        {
            // Reads the current level of a control as either one value (`bMono`) or a left/right
            // pair, and also returns the control's minimum and maximum. Any output not filled
            // stays -1; for example, `vCurrentVolR` stays -1 in mono mode.
            MIXERCONTROL mxc = new MIXERCONTROL();
            MIXERCONTROLDETAILS mcd = new MIXERCONTROLDETAILS();
            MIXERCONTROLDETAILS_UNSIGNED mud = new MIXERCONTROLDETAILS_UNSIGNED();
            MIXERCONTROLDETAILS_UNSIGNED1 mud1 = new MIXERCONTROLDETAILS_UNSIGNED1();

            int mmRes = -1;
            bool BoolRet = false;
            vCurrentVolL = -1;
            vCurrentVolR = -1;
            MaxVol = -1;
            MinVol = -1;

            if (GetLineContrl(componentType, ctrlType, out mxc) == true)
            {
                int mcdSize = Marshal.SizeOf(mcd);
                int mudSize = Marshal.SizeOf(mud);
                int mud1Size = Marshal.SizeOf(mud1);

                // The range is filled as soon as the control is found, even if the value read
                // below fails.
                MaxVol = mxc.lMaximum;
                MinVol = mxc.lMinimum;

                mcd.cbStruct = mcdSize;
                mcd.dwControlID = mxc.dwControlID;
                mcd.item = 0;

                // Mono asks for one channel with a four-byte buffer; stereo asks for two channels
                // with an eight-byte left/right buffer.
                if (bMono == true) //单音道
                {
                    mcd.paDetails = Marshal.AllocCoTaskMem(mudSize);
                    mcd.cChannels = 1;
                    mcd.cbDetails = mudSize;

                    mmRes = mixerGetControlDetailsA(_hmixer, ref mcd, MIXER_GETCONTROLDETAILSF_VALUE);
                }
                else //立体声
                {
                    mcd.paDetails = Marshal.AllocCoTaskMem(mud1Size);
                    mcd.cChannels = 2;
                    mcd.cbDetails = mud1Size;

                    mmRes = mixerGetControlDetailsA(_hmixer, ref mcd, MIXER_GETCONTROLDETAILSF_VALUE);
                }

                // The buffer is only interpreted when the API call succeeded; otherwise the
                // outputs keep their -1 defaults.
                if (bMono == true) //单音道
                {
                    if (mmRes == MMSYSERR_NOERROR)
                    {
                        mud = (MIXERCONTROLDETAILS_UNSIGNED)Marshal.PtrToStructure(mcd.paDetails, typeof(MIXERCONTROLDETAILS_UNSIGNED));
                        vCurrentVolL = mud.dwValue;
                        BoolRet = true;
                    }
                }
                else //立体声
                {
                    if (mmRes == MMSYSERR_NOERROR)
                    {
                        mud1 = (MIXERCONTROLDETAILS_UNSIGNED1)Marshal.PtrToStructure(mcd.paDetails, typeof(MIXERCONTROLDETAILS_UNSIGNED1));
                        vCurrentVolL = mud1.dwValueL;
                        vCurrentVolR = mud1.dwValueR;
                        BoolRet = true;
                    }
                }
                // Freed on both success and failure, after the value has been copied out.
                Marshal.FreeCoTaskMem(mcd.paDetails);
            }
            return BoolRet;
        }
        #endregion

        #region 设置声音大小
        /// <summary>
        /// Writes a level to a control, one value in mono or left and right in stereo, by copying
        /// it into a temporary unmanaged buffer for `mixerSetControlDetails`. Returns true only if
        /// the control was found and the write succeeded. No clamping is done here.
        /// </summary>
        private bool SetVolumeControl(int componentType, int ctrlType, int volumeL, int volumeR, bool bMono)
        {
            MIXERCONTROL mxc = new MIXERCONTROL();
            MIXERCONTROLDETAILS mcd = new MIXERCONTROLDETAILS();
            MIXERCONTROLDETAILS_UNSIGNED mud = new MIXERCONTROLDETAILS_UNSIGNED();
            MIXERCONTROLDETAILS_UNSIGNED1 mud1 = new MIXERCONTROLDETAILS_UNSIGNED1();
            bool BoolRet = false;
            int mmRes = -1;

            if (GetLineContrl(componentType, ctrlType, out mxc))
            {
                mcd.item = 0;
                mcd.dwControlID = mxc.dwControlID;
                mcd.cbStruct = Marshal.SizeOf(mcd);
                // Defaults to the one-value size; the stereo branch below replaces it with the
                // two-value size.
                mcd.cbDetails = Marshal.SizeOf(mud);

                if (bMono == true) //单声道
                {
                    mcd.cChannels = 1;
                    mud.dwValue = volumeL;
                    mcd.paDetails = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(MIXERCONTROLDETAILS_UNSIGNED)));
                    Marshal.StructureToPtr(mud, mcd.paDetails, false);
                }
                else //立体声
                {
                    mcd.cChannels = 2;
                    mcd.cbDetails = Marshal.SizeOf(mud1);
                    mud1.dwValueL = volumeL;
                    mud1.dwValueR = volumeR;
                    mcd.paDetails = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(MIXERCONTROLDETAILS_UNSIGNED1)));
                    // Copies the managed pair into the buffer. `false` means the buffer holds no
                    // previous structure that needs releasing first.
                    Marshal.StructureToPtr(mud1, mcd.paDetails, false);
                }

                //设置音量控制
                mmRes = mixerSetControlDetails(_hmixer, ref mcd, MIXER_SETCONTROLDETAILSF_VALUE);
                // Freed right after the call so the buffer never outlives this method; the result
                // code is checked afterwards.
                Marshal.FreeCoTaskMem(mcd.paDetails);

                if (mmRes == MMSYSERR_NOERROR)
                {
                    BoolRet = true;
                }
            }
            return BoolRet;
        }
        #endregion

        #region 设置静音
        /// <summary>
        /// Writes the mute switch of a line as a single-channel boolean: 1 when `bValue` is true, 0
        /// otherwise. Returns whether the write succeeded.
        /// </summary>
        private bool SetMute(int componentType, int ctrlType, bool bValue)
        {
            MIXERCONTROL mxc = new MIXERCONTROL();
            MIXERCONTROLDETAILS mcd = new MIXERCONTROLDETAILS();
            MIXERCONTROLDETAILS_BOOLEAN mcb = new MIXERCONTROLDETAILS_BOOLEAN();
            bool BoolRet = false;
            int mmRes = -1;

            if (GetLineContrl(componentType, ctrlType, out mxc))
            {
                mcd.cbStruct = Marshal.SizeOf(mcd);
                mcd.cbDetails = Marshal.SizeOf(mcb);
                mcd.dwControlID = mxc.dwControlID;
                mcd.cChannels = 1;
                mcd.item = 0;

                if (bValue == true)
                {
                    mcb.fValue = 1;
                }
                else
                {
                    mcb.fValue = 0;
                }

                mcd.paDetails = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(MIXERCONTROLDETAILS_BOOLEAN)));
                Marshal.StructureToPtr(mcb, mcd.paDetails, false);

                //设置静音
                mmRes = mixerSetControlDetails(_hmixer, ref mcd, MIXER_SETCONTROLDETAILSF_VALUE);
                Marshal.FreeCoTaskMem(mcd.paDetails);

                if (mmRes == MMSYSERR_NOERROR)
                {
                    BoolRet = true;
                }
            }

            return BoolRet;
        }
        #endregion

        #region 获取静音
        /// <summary>
        /// Reads the mute switch of a line into `MuteValue`. It stays -1 if the control is missing
        /// or the read fails, and the return value tells the caller which case happened.
        /// </summary>
        private bool GetMute(int componentType, int ctrlType, out int MuteValue)
        {
            MIXERCONTROL mxc = new MIXERCONTROL();
            MIXERCONTROLDETAILS mcd = new MIXERCONTROLDETAILS();
            MIXERCONTROLDETAILS_BOOLEAN mcb = new MIXERCONTROLDETAILS_BOOLEAN();
            bool BoolRet = false;
            int mmRes = -1;
            MuteValue = -1;

            if (GetLineContrl(componentType, ctrlType, out mxc))
            {
                mcd.cbStruct = Marshal.SizeOf(mcd);
                mcd.cbDetails = Marshal.SizeOf(mcb);
                mcd.dwControlID = mxc.dwControlID;
                mcd.cChannels = 1;
                mcd.item = 0;
                mcd.paDetails = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(MIXERCONTROLDETAILS_BOOLEAN)));

                mmRes = mixerGetControlDetailsA(_hmixer, ref mcd, MIXER_GETCONTROLDETAILSF_VALUE);

                if (mmRes == MMSYSERR_NOERROR)
                {
                    mcb = (MIXERCONTROLDETAILS_BOOLEAN)Marshal.PtrToStructure(mcd.paDetails, typeof(MIXERCONTROLDETAILS_BOOLEAN));
                    // Raw value as reported; `GetSystemMute` treats only exactly 1 as muted.
                    MuteValue = mcb.fValue;
                    BoolRet = true;
                }
                Marshal.FreeCoTaskMem(mcd.paDetails);
            }

            return BoolRet;
        }
        #endregion

        #region 系统音量设置
        /// <summary>
        /// Reads a line's volume in raw mixer units (0–65535) as one value or a left/right pair.
        /// Failures are only logged, and the outputs then stay -1.
        /// </summary>
        private void GetSystemVolume(out int currentVolL, out int currentVolR, MixerLineComponeType mixerLCT, bool bMono)
        {
            int MaxVol;
            int MinVol;

            int componentType = (int)mixerLCT;
            int controlType = MIXERCONTROL_CONTROLTYPE_VOLUME;

            if (GetVolumeControl(componentType, controlType, out currentVolL, out currentVolR, out MaxVol, out MinVol, bMono) == false)
            {
                ErrorLog.Write("GSoundControl.GetSystemVolume 获取音量错误！");
            }
        }

        /// <summary>
        /// Writes a line's volume in raw mixer units. With `bMono` true, `vVolumeL` is a single
        /// target level and the existing left/right balance is kept. With `bMono` false, the
        /// left/right pair is a ratio used to move the current peak level between channels.
        /// </summary>
        private void SetSystemVolume(int vVolumeL, int vVolumeR, MixerLineComponeType mixerLCT, bool bMono)
        {
            int currentVolL;
            int currentVolR;
            int MaxVol;
            int MinVol;

            int componentType = (int)mixerLCT;
            int controlType = MIXERCONTROL_CONTROLTYPE_VOLUME;

            // Microphone levels are written as one channel straight from `vVolumeL`: no
            // current-level read and no min/max clamping.
            if (mixerLCT == MixerLineComponeType.MICROPHONE) //如果为麦克风，则按单声道设置
            {
                SetVolumeControl(componentType, controlType, vVolumeL, vVolumeR, true);
            }
            else
            {
                // Reads the current stereo pair and range first, because both branches need them.
                // If the read fails, nothing is written.
                if (GetVolumeControl(componentType, controlType, out currentVolL, out currentVolR, out MaxVol, out MinVol, false) == true) //成功获取音量
                {
                    //不可以超过上限值与下限值
                    if (bMono == true)
                    {
                        // Clamps the requested level to the control's range, for example 70000
                        // becomes 65535 when the maximum is 65535.
                        if (vVolumeL > MaxVol)
                        {
                            vVolumeL = MaxVol;
                        }

                        if (vVolumeL < MinVol)
                        {
                            vVolumeL = MinVol;
                        }

                        // The louder channel is set to the new level and the quieter one is scaled
                        // by the same factor, so the balance is kept.
                        if (currentVolL > currentVolR)
                        {
                            // The product goes through long because 65535 × 65535 exceeds int.
                            // Example: current L=40000 and R=20000 with target 30000 gives R =
                            // 30000×20000/40000 = 15000 and L = 30000.
                            currentVolR = (int)(((long)vVolumeL * currentVolR) / currentVolL);
                            currentVolL = vVolumeL;
                        }
                        else if (currentVolL < currentVolR)
                        {
                            currentVolL = (int)(((long)vVolumeL * currentVolL) / currentVolR);
                            currentVolR = vVolumeL;
                        }
                        else
                        {
                            // Equal channels, including both at 0, simply take the new level, so
                            // there is no division by a zero channel.
                            currentVolL = vVolumeL;
                            currentVolR = vVolumeL;
                        }

                        //单声道设置音量
                        SetVolumeControl(componentType, controlType, currentVolL, currentVolR, false);
                    }
                    else
                    {
                        // Uses the louder current channel as the level to redistribute, for
                        // example L=20000 and R=30000 gives a level of 30000.
                        if (currentVolL < currentVolR)
                        {
                            currentVolL = currentVolR;
                        }

                        // `vVolumeL` and `vVolumeR` act as a ratio. (1,0) from
                        // `SetSystemVolSource` gives R = level×0/1 = 0 and L = level, so all
                        // output goes to the left.
                        if (vVolumeL > vVolumeR) //设置左声道
                        {
                            vVolumeR = (currentVolL * vVolumeR) / vVolumeL;
                            vVolumeL = currentVolL;
                        }
                        else if (vVolumeL < vVolumeR)
                        {
                            // Mirror case: (0,1) gives L = 0 and R = level.
                            vVolumeL = (currentVolL * vVolumeL) / vVolumeR;
                            vVolumeR = currentVolL;
                        }
                        else
                        {
                            // Equal inputs, such as the (0,0) that Stereo sends, set both channels
                            // to the current peak level.
                            vVolumeL = currentVolL;
                            vVolumeR = currentVolL;
                        }

                        //双声道设置音量
                        SetVolumeControl(componentType, controlType, vVolumeL, vVolumeR, false);
                    }
                }
            }
        }

        /// <summary>
        /// Public-scale getter. It reads one channel value and converts it to 0–255.
        /// </summary>
        private int GetSystemVolume(MixerLineComponeType mixerLCT)
        {
            int currentVolL;
            int currentVolR;
            GetSystemVolume(out currentVolL, out currentVolR, mixerLCT, true);
            // Integer division by 257 maps 65535 to 255 and 32896 to 128. The -1 that a failed
            // read leaves becomes 0.
            return (currentVolL / 257); // windows's volume range = 0~65535 ， but user range = 0~255 must be a dvidie
        }

        private void SetSystemVolume(MixerLineComponeType mixerLCT, int Volume)
        {
            // 255 × 257 = 65535, so the full user range maps exactly onto the mixer range. The 0
            // passed for the right channel is ignored in the mono path.
            SetSystemVolume(Volume * 257, 0, mixerLCT, true); //windows's volume range = 0~65535 ， but user range = 0~255 must be a multiple
        }

        #endregion

        #region 系统静音设置
        /// <summary>
        /// Returns true only when the mute control reads exactly 1. A failed read is logged and
        /// reported as not muted.
        /// </summary>
        private bool GetSystemMute(MixerLineComponeType mixerLCT)
        {
            int componentType = (int)mixerLCT;
            int ctrlType = MIXERCONTROL_CONTROLTYPE_MUTE;
            int MuteValue;
            bool BoolRet = false;

            if (GetMute(componentType, ctrlType, out MuteValue))
            {
                if (MuteValue == 1)
                {
                    BoolRet = true;
                }
            }
            else
            {
                ErrorLog.Write("GSoundControl.GetSystemMute 获取 Wave 是否静音失败！");
            }

            return BoolRet;
        }

        /// <summary>
        /// Writes the mute switch and only logs when the write fails; callers get no result back.
        /// </summary>
        private void SetSystemMute(MixerLineComponeType mixerLCT, bool bMute)
        {
            int componentType = (int)mixerLCT;
            int ctrlType = MIXERCONTROL_CONTROLTYPE_MUTE;

            if (SetMute(componentType, ctrlType, bMute) == false)
            {
                if (bMute == true)
                {
                    ErrorLog.Write("GSoundControl.SetSystemMute 设置 Wave 静音失败！");
                }
                else
                {
                    ErrorLog.Write("GSoundControl.SetSystemMute 设置 Wave 静音失败！");
                }
            }


        }
        #endregion

        /// <summary>
        /// Turns an `AudioSource` choice into a left/right ratio for the stereo path of
        /// `SetSystemVolume`. Values outside the three cases leave the volume unchanged.
        /// </summary>
        private void SetSystemVolSource(MixerLineComponeType mixerLCT, AudioSource audioSource)
        {
            switch (audioSource)
            {
                case AudioSource.Left:
                    SetSystemVolume(1, 0, mixerLCT, false);
                    break;

                case AudioSource.Right:
                    SetSystemVolume(0, 1, mixerLCT, false);
                    break;

                case AudioSource.Stereo:
                    // (0,0) falls into the equal-ratio branch, so both channels get the current
                    // peak level.
                    SetSystemVolume(0, 0, mixerLCT, false);
                    break;
            }
        }

        /// <summary>
        /// 减小系统音量（单声道，最小音量为 0）。
        /// </summary>
        public void SystemVolDecrease(MixerLineComponeType mixerLCT)
        {
            // Works in the 0–255 scale; the write scales back by 257 and keeps the stereo balance.
            int vSystemVol_L = GetSystemVolume(mixerLCT);
            vSystemVol_L -= _systemVolumeStep;

            // Both bounds are checked so a negative `SystemVolumeStep` also stays in range. For
            // example 10 − 15 = −5 is clamped to 0.
            if (vSystemVol_L < 0)
            {
                vSystemVol_L = 0;
            }
            else if (vSystemVol_L > 255)
            {
                vSystemVol_L = 255;
            }

            SetSystemVolume(mixerLCT, vSystemVol_L);
        }

        /// <summary>
        /// 增大系统音量（单声道，最大音量为 255）。
        /// </summary>
        public void SystemVolIncrease(MixerLineComponeType mixerLCT)
        {
            // For example 250 + 15 = 265 is clamped to 255 before writing.
            int vSystemVol_L = GetSystemVolume(mixerLCT);
            vSystemVol_L += _systemVolumeStep;

            if (vSystemVol_L < 0)
            {
                vSystemVol_L = 0;
            }
            else if (vSystemVol_L > 255) //最大音量为 255
            {
                vSystemVol_L = 255;
            }

            SetSystemVolume(mixerLCT, vSystemVol_L);
        }
        #endregion

        /// <summary>
        /// 关闭系统声音设置。
        /// </summary>
        public void Close()
        {
            // Clears the window handle as well, so the mixer is only reopened with a callback
            // window after `Handle` is set again.
            _handle = IntPtr.Zero;
            // Safe to reach with `_hmixer` 0; the return code is ignored and the field is reset
            // either way.
            mixerClose(_hmixer);
            _hmixer = 0;

            if (_callbackWindow != null)
            {
                // Detaches the subclass from the window so its messages stop reaching
                // `SystemVolumeChange`.
                _callbackWindow.ReleaseHandle();
                _callbackWindow = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first, then the mixer is closed only on explicit disposal, not
            // from a finalizer.
            base.Dispose(disposing);

            if (disposing)
            {
                Close();
            }
        }

        #region 默认改变系统事件触发委托
        /// <summary>
        /// Called from the callback window for every message. Returns true when it handled a mixer
        /// control-change message, which stops `WndProc` from passing that message on.
        /// </summary>
        private bool SystemVolumeChange(ref Message m)
        {
            if (m.Msg == MM_MIXM_CONTROL_CHANGE)
            {
                int vSpeakersVolumeID;
                int vSpeakersMuteID;
                int vWaveVolumeID;
                int vWaveMuteID;
                int vMicroPhoneVolumeID;
                int vMicroPhoneMuteID;

                // The control IDs are looked up again on every notification (six control lookups)
                // rather than cached, so they always match the currently open mixer.
                GetControlID(MixerLineComponeType.SPEAKERS, out vSpeakersVolumeID, out vSpeakersMuteID);
                GetControlID(MixerLineComponeType.WAVEOUT, out vWaveVolumeID, out vWaveMuteID);
                GetControlID(MixerLineComponeType.MICROPHONE, out vMicroPhoneVolumeID, out vMicroPhoneMuteID);

                // The LParam holds the changed control's ID. The first matching ID wins, and the
                // handler raises the event with a freshly read 0–255 level or mute flag.
                if (m.LParam.ToInt32() == vSpeakersVolumeID)
                {
                    OnSystemSpeakersVolumeChange(SystemSpeakersVolume);
                }
                else if (m.LParam.ToInt32() == vSpeakersMuteID)
                {
                    OnSystemSpeakersMuteChange(SystemSpeakersMute);
                }
                else if (m.LParam.ToInt32() == vWaveVolumeID)
                {
                    OnSystemWaveVolumeChange(SystemWaveVolume);
                }
                else if (m.LParam.ToInt32() == vWaveMuteID)
                {
                    OnSystemWaveMuteChange(SystemWaveMute);
                }
                else if (m.LParam.ToInt32() == vMicroPhoneVolumeID)
                {
                    OnSystemMicroPhoneVolumeChange(SystemMicroPhoneVolume);
                }
                else if (m.LParam.ToInt32() == vMicroPhoneMuteID)
                {
                    OnSystemMicroPhoneMuteChange(SystemMicroPhoneMute);
                }

                // The message counts as handled even when no ID matched, so unknown control
                // changes are still kept from the default window procedure.
                m.Result = (IntPtr)1;
                return true;
            }

            return false;
        }

        /// <summary>
        ///  引发 SystemSpeakersVolumeChange 事件。
        /// </summary>
        /// <param name="volume">音量值</param>
        private void OnSystemSpeakersVolumeChange(int volume)
        {
            // Handlers run synchronously on the thread that pumps the callback window's messages.
            if (SystemSpeakersVolumeChange != null)
            {
                SystemSpeakersVolumeChange(volume);
            }
        }

        /// <summary>
        /// 引发 SystemSpeakersMuteChange 事件。
        /// </summary>
        /// <param name="mute">静音</param>
        private void OnSystemSpeakersMuteChange(bool mute)
        {
            if (SystemSpeakersMuteChange != null)
            {
                SystemSpeakersMuteChange(mute);
            }

        }

        /// <summary>
        /// 引发 SystemWaveVolumeChange 事件。
        /// </summary>
        /// <param name="volume">音量值</param>
        private void OnSystemWaveVolumeChange(int volume)
        {
            if (SystemWaveVolumeChange != null)
            {
                SystemWaveVolumeChange(volume);
            }

        }

        /// <summary>
        /// 引发 SystemWaveMuteChange 事件。
        /// </summary>
        /// <param name="mute">静音</param>
        private void OnSystemWaveMuteChange(bool mute)
        {
            if (SystemWaveMuteChange != null)
            {
                SystemWaveMuteChange(mute);
            }    
        }

        /// <summary>
        /// 引发 SystemMicroPhoneVolumeChange 事件。
        /// </summary>
        /// <param name="volume">音量值</param>
        private void OnSystemMicroPhoneVolumeChange(int volume)
        {
            if (SystemMicroPhoneVolumeChange != null)
            {
                SystemMicroPhoneVolumeChange(volume);
            }

        }

        /// <summary>
        /// 引发 SystemMicroPhoneMuteChange 事件。
        /// </summary>
        /// <param name="mute">静音</param>
        private void OnSystemMicroPhoneMuteChange(bool mute)
        {
            if (SystemMicroPhoneMuteChange != null)
            {
                SystemMicroPhoneMuteChange(mute);
            }

        }
        #endregion

        #region Win32 API
        /// <summary>
        /// Entry points in winmm.dll. Handles are passed as int, and every function returns an
        /// MMSYSERR code where 0 means success.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mixerOpen", CharSet = CharSet.Ansi)]
        private static extern
        int mixerOpen(out int phmx, int uMxId, int dwCallback, int dwInstance, int fdwOpen);

        [DllImport("winmm.dll", EntryPoint = "mixerClose", CharSet = CharSet.Ansi)]
        private static extern
        int mixerClose(int hmx);

        [DllImport("winmm.dll", EntryPoint = "mixerGetControlDetailsA", CharSet = CharSet.Ansi)]
        private static extern
        int mixerGetControlDetailsA(int hmxobj, ref MIXERCONTROLDETAILS pmxcd, int fdwDetails);

        [DllImport("winmm.dll", EntryPoint = "mixerGetDevCapsA", CharSet = CharSet.Ansi)]
        private static extern
        int mixerGetDevCapsA(int uMxId, ref MIXERCAPS pmxcaps, int cbmxcaps);

        [DllImport("winmm.dll", EntryPoint = "mixerGetID", CharSet = CharSet.Ansi)]
        private static extern
        int mixerGetID(int hmxobj, int pumxID, int fdwId);

        [DllImport("winmm.dll", EntryPoint = "mixerGetLineControlsA", CharSet = CharSet.Ansi)]
        private static extern
        int mixerGetLineControlsA(int hmxobj, ref MIXERLINECONTROLS pmxlc, int fdwControls);

        [DllImport("winmm.dll", EntryPoint = "mixerGetLineInfoA", CharSet = CharSet.Ansi)]
        private static extern
        int mixerGetLineInfoA(int hmxobj, ref MIXERLINE pmxl, int fdwInfo);

        [DllImport("winmm.dll", EntryPoint = "mixerGetNumDevs", CharSet = CharSet.Ansi)]
        private static extern
        int mixerGetNumDevs();

        [DllImport("winmm.dll", EntryPoint = "mixerMessage", CharSet = CharSet.Ansi)]
        private static extern
        int mixerMessage(int hmx, int uMsg, int dwParam1, int dwParam2);

        [DllImport("winmm.dll", EntryPoint = "mixerSetControlDetails", CharSet = CharSet.Ansi)]
        private static extern
        int mixerSetControlDetails(int hmxobj, ref MIXERCONTROLDETAILS pmxcd, int fdwDetails);
        #endregion

        #region 协助类
        /// <summary>
        /// 协助监听系统音量改变的窗口。
        /// </summary>
        private class VolumeCallbackWindows : NativeWindow
        {
            /// <summary>
            /// Back-reference used to route messages into the owning component's private handler.
            /// </summary>
            GSoundControl _owner;
            public VolumeCallbackWindows(GSoundControl owner)
            {
                _owner = owner;
                // Subclasses the owner's existing window rather than creating one, so the mixer
                // notifications posted to that window reach `WndProc` below.
                this.AssignHandle(owner.Handle);
            }

            protected override void WndProc(ref Message m)
            {
                // Anything the owner does not handle goes to the original window procedure, so the
                // subclassed window keeps working normally.
                if (!_owner.SystemVolumeChange(ref m))
                {
                    base.WndProc(ref m);
                }
            }
        }
        #endregion
    }
}
