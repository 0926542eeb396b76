/*
 * Base view-model for one family file entry. It exposes fields of the wrapped RfaFileEntity, works
 * out the place button's text and version compatibility against the running host version, and
 * supplies a thumbnail fetched through a local cache or a placeholder. Its click command opens a
 * modal detail dialog owned by the main window, and each instance forwards theme changes as change
 * notices for its two theme brushes. The Create methods choose the concrete facade by source, and
 * subclasses supply PlaceCommand.
 */
using BrimeVik.Core;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Tools.Drawing;
using BrimeVik.UI.Commands;
using BrimeVik.UI.Entities;
using BrimeVik.UI.Managers;
using BrimeVik.UI.Theme;
using BrimeVik.UI.Utilities;
using BrimeVik.UI.Views;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace BrimeVik.UI.Facades
{
    public abstract class RfaFileEntityFacade : SelectableObject
    {
        public enum Source
        {
            Company ,
            Public ,
            Local
        }

        private bool _placing;

        /// <summary>
        /// Stays at its default, Company (the enum's first member), unless a subclass constructor
        /// or Create assigns another value.
        /// </summary>
        protected Source _modelSource;

        public string CategoryId
        {
            get
            {
                return RfaFile.CategoryId;
            }
        }

        public string Id
        {
            get
            {
                return RfaFile.Id;
            }
        }

        public Source ModelSource
        {
            get
            {
                return _modelSource;
            }
        }

        public string Name
        {
            get
            {
                return RfaFile.Name;
            }
            set
            {
                RfaFile.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public bool Placing
        {
            get
            {
                return _placing;
            }
            set
            {
                // Only a real change makes the command re-query CanExecute, and only when
                // PlaceCommand is a DelegateCommand.
                if (value != _placing)
                {
                    _placing = value;
                    (this.PlaceCommand as DelegateCommand)?.RaiseCanExecuteChanged();
                }
            }
        }

        public ICommand PlaceCommand
        {
            get; protected set;
        }

        public ICommand ClickCommand
        {
            get; private set;
        }

        public string PlaceCommandText
        {
            get
            {
                // With a placement action registered, the text is the place label, unless the
                // file's version is newer than the running one. For example, a file of version
                // 2022 with 2020 running gives "Revit2022可用". Without a placement action, the text
                // is the download label.
                if (SyvitixViewManager.Manager.PlaceFamilyAction != null)
                {
                    if (RfaFile.Version > SyvitixRuntime.CurrentRuntime.RevitVersion)
                    {
                        return string.Format("Revit{0}可用" , RfaFile.Version);
                    }
                    return "布置";
                }
                return "下载";
            }
        }

        public bool CompatibleRevitVersion
        {
            get
            {
                // Equal versions count as compatible; this is the opposite of the version test in
                // PlaceCommandText.
                return RfaFile.Version <= SyvitixRuntime.CurrentRuntime.RevitVersion;
            }
        }

        public string RfaId
        {
            get
            {
                return RfaFile.RfaId;
            }
        }

        public int? RootCategoryId
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Thumbnail returns null while this is false, so an image is loaded only for items marked
        /// as shown.
        /// </summary>
        public bool Show
        {
            get; set;
        }

        public virtual ImageSource Thumbnail
        {
            get
            {
                try
                {
                    if (Show)
                    {
                        // With a thumbnail name, the image is fetched from the server URL through
                        // a cache file built from RfaId and the name, and a null result falls back
                        // to the placeholder. No name also gives the placeholder, while any
                        // exception gives null.
                        return ThumbnailName != null ? ImageSourceUtility.FromUriWithCache(new Uri(ThumbnailUri) , Core.Folders.ContentFolder.Default.BuildThumbnailFilePath(RfaId , ThumbnailName)) ?? NoThumbnail
                            : NoThumbnail;
                    }
                    return null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        protected RfaFileEntity RfaFile
        {
            get;
        }

        private string ThumbnailName
        {
            get
            {
                return RfaFile.ThumbnailPath;
            }
        }

        public SolidColorBrush MainColorBrush
        {
            get
            {
                return ThemeManager.Instance.CurTheme.MainColorBrush;
            }
        }

        public SolidColorBrush FamilyActiveBorderBrush
        {
            get
            {
                return ThemeManager.Instance.CurTheme.FamilyActiveBorderBrush;
            }
        }

        private static ImageSource NoThumbnail
        {
            get;
        } = ImageSourceUtility.FromImage(Properties.Resources.no_thumbnail , 96 , 96);

        private string ThumbnailUri
        {
            get
            {
                // Plus signs are percent-encoded before the name is appended to the base URL, so
                // "a+b.png" becomes "a%2Bb.png"; other characters are left unchanged.
                string fileName = ThumbnailName.Replace("+" , "%2B");
                return string.Format("{0}{1}" , Constants.TELNOREN_URL , fileName);
            }
        }

        internal RfaFileEntityFacade(RfaFileEntity rfaFile)
        {
            RfaFile = rfaFile;
            ClickCommand = new DelegateCommand((a) =>
            {
                // Setting Owner before ShowDialog keeps the dialog in front of the main window,
                // and ShowDialog blocks until the dialog closes.
                Window window = new ModelDialog(this);
                window.Owner = SyvitixViewManager.Manager.MainWindow;
                window.ShowDialog();
            });
            // Each facade subscribes to ThemeChanged through a weak reference, so the theme manager
            // does not keep it alive.
            WeakReference<RfaFileEntityFacade> weakSelf = new WeakReference<RfaFileEntityFacade>(this);
            ThemeManager.Instance.ThemeChanged += (a, b) =>
            {
                RfaFileEntityFacade self;
                // Once the facade has been collected, the handler does nothing, though the lambda
                // itself stays attached to the theme manager.
                if (weakSelf.TryGetTarget(out self))
                {
                    self.OnPropertyChanged("MainColorBrush");
                    self.OnPropertyChanged("FamilyActiveBorderBrush");
                }
            };
        }

        public static RfaFileEntityFacade Create(RfaFileEntity rfaFile , bool isPrivate)
        {
            // Returns a public facade whose ModelSource keeps its default, Company.
            return new RfaFileEntityPublicFacade(rfaFile);
        }

        /// <summary>
        /// Local and Company each get their own subclass. Any other source gets a public facade,
        /// whose protected source field the object initializer can set because this code is inside
        /// the base class.
        /// </summary>
        public static RfaFileEntityFacade Create(RfaFileEntity rfaFile , Source source)
        {
            if (source == Source.Local)
            {
                return new LocalFamilyFacade(rfaFile);
            }
            else if (source == Source.Company)
            {
                return new CompanyFamilyFacade(rfaFile);
            }
            return new RfaFileEntityPublicFacade(rfaFile)
            {
                _modelSource = source
            };
        }
    }
}
