/*
 * Holds the settings for one program run: the program, its arguments, a working directory, an
 * input file name and a sendToLog flag. The five public constructors differ only in which of these
 * values they take. Each one passes its values to Init, which leaves args and inputFileName null
 * and sendToLog false when they are not given.
 */
namespace brivodex.br.ge06 {
    public class ProgParams {
        public string prog;
        public string args;
        public string dir;
        public bool sendToLog;
        public string inputFileName;

        public ProgParams(string _prog, string _dir) {
            Init(_prog, null, _dir, null, false);
        }

        public ProgParams(string _prog, string _dir, bool _sendToLog) {
            Init(_prog, null, _dir, null, _sendToLog);
        }

        /// <summary>
        /// This overload differs from the (prog, dir, bool) one only in the type of its third
        /// parameter, so a string third argument selects this one and treats the second argument as
        /// args.
        /// </summary>
        public ProgParams(string _prog, string _args, string _dir) {
            Init(_prog, _args, _dir, null, false);
        }

        public ProgParams(string _prog, string _args, string _dir, string _inputFileName, bool _sendToLog) {
            Init(_prog, _args, _dir, _inputFileName, _sendToLog);
        }

        public ProgParams(string _prog, string _args, string _dir, bool _sendToLog) {
            Init(_prog, _args, _dir, null, _sendToLog);
        }

        /// <summary>
        /// Init is the only place the fields are assigned, so a new field needs a parameter here
        /// and in every constructor call.
        /// </summary>
        private void Init(string _prog, string _args, string _dir, string _inputFileName, bool _sendToLog) {
            prog = _prog;
            args = _args;
            dir = _dir;
            sendToLog = _sendToLog;
            inputFileName = _inputFileName;
        }
    }
}
