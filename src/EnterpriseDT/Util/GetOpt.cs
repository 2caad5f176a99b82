/*
 * Parses command-line switches in the style of the C getopt call. The constructor turns the option
 * string into a table of letters and keeps the arguments from a chosen index onward. Each Getopt
 * call then returns one option letter, '?' on error, or -1 once the arguments run out. Position,
 * the queue of bundled letters and optarg all carry over between calls, so callers loop on Getopt
 * and read OptArg right after each letter. Error text goes to standard error while Opterr is on,
 * and also builds up in ErrorMessages.
 */
using System;
using System.Text;
using System.Collections;

namespace EnterpriseDT.Util{

	/// <summary>
	/// GetOpt parses command line options of the form -a, -b <value> etc.<p>
	/// You can test options with<p>
	/// <pre>
	///
	/// GetOpt opt = new GetOpt(null, args, "vz:n:c");
	/// while((retval = opt.Getopt()) != -1)
	/// {
	/// switch(retval)
	///	 {
	///	 case 'v':
	///		 verbose = true;
	///		 break;
	///
	///	 case 'z':
	///		 bLocksDir = opt.OptArg;
	///		 break;
	///
	///	 case 'n':
	///		 hostNum = opt.OptArg;
	///		 break;
	///
	///	 case 'c':
	///		 Debug.Logger.LogMessage("'-c' - creating tables");
	///  		 bCreateTables = true;
	///  		 break;
	///  	 case '?':
	///     	 Usage();
	///     	 return;
	///  	 default:
	///     	 System.Console.WriteLine("getopt() returned " + (char)retval);
	///  	 break;
	/// }
	/// }
	/// </pre>
	///
	/// </summary>

	public class GetOpt{

		private string program;
		private string[] arguments;
		private string options;
		/// <summary>
		/// Maps each letter, stored as a one-character string, to its ShortOpt; if the option
		/// string repeats a letter, the last entry wins.
		/// </summary>
		private Hashtable table;
		/// <summary>
		/// Holds the letters left over from a bundled switch such as -vc, handed out one per call
		/// before the next argument is read.
		/// </summary>
		private ArrayList pending;
		/// <summary>
		/// Index of the next unread argument; it moves by two when an option takes the following
		/// argument as its value.
		/// </summary>
		private int argpos;
		private string optarg;
		private bool opterr;
		private StringBuilder errors;
		private char m_optionMarker;

		/// <returns>Argument to the last retrieved option, if any.</returns>

		public string OptArg{
			get{ return optarg; }
		}
		/// <returns>Name of the program as given to the constructor.</returns>
		public string Program{
			get{ return program; }
		}
		/// <returns>Option string as given to the constructor.</returns>
		public string Options{
			get{ return options; }
		}

		/// <summary>
		/// Messages are joined with no separator, so several errors run together in one string.
		/// </summary>
		public string ErrorMessages{
			get{ return errors.ToString(); }
		}

		/// <summary>
		/// Sets whether to output errors to the standard error stream.
		/// </summary>
		public bool Opterr{
			set{
				opterr = value;
			}
		}

		/// <summary>
		/// Constructor. The old meaning of firstarg = 0 is assumed.
		/// </summary>
		/// <param name="program">Program name. Normally, this is the application name from the command line maybe without the path.</param>
		/// <param name="args">String array of command line arguments as given to the main() method.</param>
		/// <param name="options">
		/// Options in the syntax of the C getopt() library call.
		///</param>
		public GetOpt(string program, string[] args, string options) : this(program, args, 0, options, '-'){
		}

		public GetOpt(string program, string[] args, int firstarg, string options) : this(program, args, firstarg, options, '-'){
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="program">Program name. Normally, this is the application name from the command line maybe without the path.</param>
		/// <param name="args">String array of command line arguments as given to the main() method.</param>
		/// <param name="firstarg">Index of the first argument in the args array. All preceding arguments will be ignored.</param>
		/// <param name="options">
		/// Options in the syntax of the C getopt() library call.
		///</param>
		/// <param name="optionMarker">Character that introduces an option.</param>
		public GetOpt(string program, string[] args, int firstarg, string options, char optionMarker){
			// Console output is on by default, until Opterr is set to false.
			opterr = true;
			CreateDatastructures();
			this.program = program;
			this.options = options;
			m_optionMarker = optionMarker;
			CreateShortOptions(options);
			// A firstarg of 0 keeps the caller's array itself. A value inside the array copies the
			// tail: {"app","-v"} with firstarg 1 gives {"-v"}. A negative or too-large value
			// leaves no arguments, so the first Getopt returns -1.
			if(firstarg == 0){
				arguments = args;
			} else if(firstarg > 0 && firstarg < args.Length){
				string[] newargs = new string[args.Length - firstarg];
				for(int i = 0; i<args.Length - firstarg; i++){
					newargs[i] = args[firstarg + i];
				}
				arguments = newargs;
			} else {
				arguments = new string[0];
			}
		}

		///<summary>
		/// Creates all data structures needed.
		///</summary>
		private void CreateDatastructures(){
			table = new Hashtable();
			pending = new ArrayList();
			errors = new StringBuilder();
		}

		///<param name="options">options string according to getopt conventions.</param>
		private void CreateShortOptions(string options){
			int i = 0;
			while(i<options.Length){
				bool arg = false;
				bool maybe = false;
				char c = options[i++];
				// One colon after a letter passes true, true to ShortOpt, and a second colon turns
				// the last flag false. For "vz:n:c", v and c get false, false, while z and n get
				// true, true.
				if(i < options.Length && options[i] == ':'){
					arg = true;
					maybe = true;
					if(++i < options.Length && options[i] == ':'){
						maybe = false;
						i++;
					}
				}
				table[c.ToString()] = new ShortOpt(c, arg, maybe);
			}
		}

		/// <summary>
		/// Returns the next option character.
		/// </summary>
		/// <returns>int - next option character, '?' on error or -1 if there are no more options.</returns>
		public int Getopt(){
			// Queued letters are always served before a new argument. A queued letter that is
			// unknown or requires an argument yields '?', since a bundled letter has no way to
			// take a value.
			if(pending.Count > 0){
				ShortOpt o = (ShortOpt)pending[0];
				pending.RemoveAt(0);
				if(o.Unknown){
					AddError("Unknown option '" + o.Letter + "'.");
					return '?';
				}
				if(o.RequiresArgument){
					AddError("Argument required for option '" + o.Letter + "' but not found.");
					return '?';
				}
				return o.Letter;
			}
			if(argpos >= arguments.Length){
				return -1;
			}
			//clear last optarg
			optarg = null;
			//get next command line argument
			string thisArg = arguments[argpos++];
			bool lastArg = (argpos == arguments.Length);
			// Only text that starts with the marker and is longer than one character counts as an
			// option. A bare "-" or a plain word falls to the invalid-syntax branch.
			if(thisArg.Length > 1 && thisArg[0] == m_optionMarker){

				//it is an option
				char optchar = thisArg[1];
				//look it up
				ShortOpt current = null;
				if((current = (ShortOpt)table[optchar.ToString()]) != null){
					// Extra text after the letter is the letter's value when MaybeArgument is set,
					// so -zdir gives 'z' with OptArg "dir". Otherwise it is more switches: -vc
					// returns 'v' now and queues 'c'.
					if(thisArg.Length > 2){
						//if there are more chars it must be an argument
						if(!current.MaybeArgument){
							//split it to a bunch of single character switches
							for(int i=2; i<thisArg.Length; i++){
								char c = thisArg[i];
								if((current = (ShortOpt)table[c.ToString()]) != null){
									pending.Add(current);
								} else {
									// Unknown letters in a bundle are queued with Unknown set, so
									// their error is raised when their turn comes.
									current = new ShortOpt(c,false,false);
									current.Unknown = true;
									pending.Add(current);
								}
							}
						} else {
							optarg = thisArg.Substring(2);
						}
					} else {
						// The next argument is taken as the value even if it starts with the
						// marker; if this is the last argument, the call reports an error.
						if(current.MaybeArgument){	
							//next arg is the option's argument
							if(current.RequiresArgument){
								//an argument is required
								if(lastArg){
									AddError("Argument required for option '" + optchar + "' but not found.");
									return '?';
								}
								optarg = arguments[argpos++];
							}
						}
					}
				} else {
					// An unknown single letter reaches ErrorMessages only while Opterr is on,
					// whereas the other errors are always recorded.
					if(opterr){
						AddError("Unknown option '" + optchar + "'.");
					}
					return '?';
				}
				return optchar;

			} else {
				AddError("Invalid syntax '" + thisArg + "'.");
				return '?';
			}
		}

		/// <summary>
		/// Adds the error message. The string is written
		/// to the standard error stream if Opterr is true.
		/// </summary>
		/// <param name="msg">Error message to be added.</param>
		private void AddError(string msg){
			if(opterr){
				Console.Error.WriteLine(msg);
			}
			errors.Append(msg);
		}
	}
}
