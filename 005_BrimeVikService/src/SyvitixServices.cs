/*
 * Central gateway to the remote service: a process-wide singleton wraps one REST client and a
 * shared response handler, and each typed operation builds a RequestData object and routes it
 * through Get or Send. Get and Send catch every exception, pass it to an optional handler and log
 * it, and Get then returns default(T), so callers see failures as null results rather than thrown
 * errors; authentication failures also clear the virtual user. The async variants run the same
 * calls on tasks. Sign-in and sign-out update UserManager's current user, and file upload chains a
 * duplicate check, a policy fetch and a multipart POST.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using BrimeVik.Core;
using BrimeVik.Core.DependencyInjection;
using BrimeVik.Service.Common;
using BrimeVik.Service.Entities.Request;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Service.Events;
using BrimeVik.Service.Exceptions;
using BrimeVik.Service.Interfaces;
using BrimeVik.Service.Properties;
using BrimeVik.Service.Request.Authentication;
using BrimeVik.Service.Request.Avtivity;
using BrimeVik.Service.Request.Category;
using BrimeVik.Service.Request.Misc;
using BrimeVik.Service.Request.RfaFile;
using BrimeVik.Service.Request.Upload;
using BrimeVik.Tools.Debug;
using BrimeVik.Tools.Http;
using BrimeVik.Tools.Logger;
using BrimeVik.Tools.Mixins;
using BrimeVik.Tools.Rest;
using BrimeVik.Tools.Rest.Cache;
using BrimeVik.Tools.Text;

namespace BrimeVik.Service
{
  public class SyvitixServices : LogObject
  {

    public static SyvitixServices Services { get; private set; }

    /// <summary>
    /// The static constructor creates the singleton before the shared response handler; the
    /// instance constructor does not read ResponseHandler, so this order leaves nothing half set.
    /// </summary>
    static SyvitixServices()
    {
      Services = new SyvitixServices();
      ResponseHandler = new BrimeVikResponseHandler();
    }

    /// <summary>
    /// Feedback services keyed by their own service id, filled lazily through FeedbackServices and
    /// by RegisterExternalService.
    /// </summary>
    private readonly IDictionary<Guid, IFeedback> _feedbacks = new Dictionary<Guid, IFeedback>();

    private SyvitixServices()
    {
      // The client reports status changes back through OnServiceStatusChanged, which republishes
      // them as the public ServiceStatusChanged event.
      Client = new RestClient(Constants.ServiceHost, OnServiceStatusChanged);
      CacheManager.Manager.RegisterCacheType<PublicRfaFileListRequestData>();
    }

    public event EventHandler<ServiceStatusChangedEventArgs> ServiceStatusChanged;

    private IRestService Client { get; }

    /// <summary>
    /// On a read while the map is empty, creates the default IFeedback from the dependency
    /// container and stores it under its own id, so the map holds at least that entry once read.
    /// </summary>
    private IDictionary<Guid, IFeedback> FeedbackServices
    {
      get
      {
        if (_feedbacks.Count == 0)
        {
          var svc = BrimeVikDependency.CreateDefaultInstance<IFeedback>();
          _feedbacks.Add(svc.GetServiceId(), svc);
        }

        return _feedbacks;
      }
    }

    /// <summary>
    /// Replaces the singleton with a fresh instance that builds its own client; handlers attached
    /// to ServiceStatusChanged on the previous instance are not carried over.
    /// </summary>
    internal static void Initialize()
    {
      Services = new SyvitixServices();
    }

    private void OnServiceStatusChanged(ServiceStatus status)
    {
      ServiceStatusChanged?.Invoke(this, new ServiceStatusChangedEventArgs(status));
    }

    /// <summary>
    /// Synchronous request core: Invoke gets the shared response handler and the force flag. Any
    /// exception is passed to exceptionHandler first, then logged, and default(T) is returned, so a
    /// null result can mean either a failure or an empty reply.
    /// </summary>
    public T Get<T>(RequestData data, bool force = false, Action<Exception> exceptionHandler = null)
    {
      try
      {
        return Client.Invoke<T>(data, ResponseHandler, force);
      }
      catch (AuthenticationFailedException authException)
      {
        // The stored virtual user is cleared before the handler runs, so the handler already sees
        // the cleared state.
        VirtualUser.ClearVirtualUser();
        exceptionHandler?.Invoke(authException);
        Error(authException.ToString());
      }
      catch (BrimeVikServiceException eServ)
      {
        // Catch clauses are tried in order, so these specific types must stay ahead of the general
        // Exception clause.
        exceptionHandler?.Invoke(eServ);
        Error(eServ.ToString());
      }
      catch (Exception e)
      {
        exceptionHandler?.Invoke(e);
        Error(e.ToString());
      }

      return default(T);
    }

    /// <summary>
    /// Static, so every instance, including ones made by Initialize, shares it; UploadFile also
    /// calls it directly to parse the raw upload response.
    /// </summary>
    private static IResponseHandler ResponseHandler { get; }

    /// <summary>
    /// Runs Get on a new task via Task.Factory.StartNew, passing the request as task state; because
    /// Get catches exceptions, the task normally completes with default(T) instead of faulting,
    /// unless the handler itself throws.
    /// </summary>
    public Task<T> GetAsync<T>(RequestData request, bool force = false, Action<Exception> exceptionHandler = null)
    {
      Task<T> result =
        Task<T>.Factory.StartNew(
          data => Get<T>((RequestData)data, force, exceptionHandler),
          request);

      return result;
    }

    /// <summary>
    /// Only services that also implement IFeedback are kept, and an id already present is ignored,
    /// including one matching the lazily created default. Reading FeedbackServices here first
    /// creates that default when the map is empty.
    /// </summary>
    public void RegisterExternalService(IBrimeVikExternalService service)
    {
      var id = service.GetServiceId();
      var fb = service as IFeedback;

      if (fb != null && !FeedbackServices.ContainsKey(id))
      {
        try
        {
          FeedbackServices.Add(id, fb);
        }
        catch (Exception ex)
        {
          Logger.Error(ex.ToString());
        }
      }
    }

    /// <summary>
    /// Same error path as Get, but the reply is read as Object and discarded, so the caller learns
    /// of failure only through exceptionHandler.
    /// </summary>
    public void Send(RequestData data, Action<Exception> exceptionHandler = null)
    {
      try
      {
        Client.Invoke<Object>(data, ResponseHandler, false);
      }
      catch (AuthenticationFailedException authException)
      {
        VirtualUser.ClearVirtualUser();
        exceptionHandler?.Invoke(authException);
        Error(authException.ToString());
      }
      catch (BrimeVikServiceException eServ)
      {
        exceptionHandler?.Invoke(eServ);
        Error(eServ.ToString());
      }
      catch (Exception e)
      {
        exceptionHandler?.Invoke(e);
        Error(e.ToString());
      }
    }

    /// <summary>
    /// The returned task completes once the request and any error handling inside Send have
    /// finished.
    /// </summary>
    public Task SendAsync(RequestData request, Action<Exception> exceptionHandler = null)
    {
      var result = Task.Factory.StartNew(
        data =>
        {
          Send(data as RequestData, exceptionHandler);
        },
        request);

      return result;
    }

    #region 用户相关功能

    /// <summary>
    /// 用户登录
    /// </summary>
    /// <param name="account"></param>
    /// <param name="password"></param>
    /// <param name="callback">错误回调</param>
    /// <returns></returns>
    public Task<UserEntity> SignInAsync(string account, string password, Action<Exception> callback = null)
    {
      // The password is RSA-encrypted with the embedded public key, so only the encrypted form is
      // placed in the request.
      var task = GetAsync<UserEntity>(
        new SigninRequestData
        {
          SigninData = new Signin
          {
            LoginName = account,
            Password = password.RsaEncrypt(Resources.PublicKey)
          }
        }, false, callback);

      // A non-null result is published to UserManager, whose setter raises login events; a null
      // result, which Get returns on any error, leaves the current user untouched.
      return task.ContinueWith
             (task1 =>
             {
               var retVal = task1.Result;

               if (retVal != null)
               {
                 User.UserManager.Manager.User = retVal;
               }

               return retVal;
             });
    }

    /// <summary>
    /// Blocking counterpart of SignInAsync; task here holds the returned entity itself, not a Task.
    /// </summary>
    internal UserEntity SignIn(string account, string password, Action<Exception> callback = null)
    {
      var task = Get<UserEntity>(
        new SigninRequestData
        {
          SigninData = new Signin
          {
            LoginName = account,
            Password = password.RsaEncrypt(Resources.PublicKey)
          }
        }, false, callback);

      if (task != null)
      {
        User.UserManager.Manager.User = task;
      }

      return task;
    }

    /// <summary>
    /// Validates the session tied to the current virtual user's machine code; unlike SignIn it does
    /// not update UserManager, leaving that to the caller.
    /// </summary>
    internal UserEntity Validate()
    {
      var requestData = new ValidateSigninRequestData
      {
        MachineCode = VirtualUser.CurrentUser.MachineCode
      };

      var task = Get<UserEntity>(requestData, false, null);

      return task;
    }

    internal Task<UserEntity> ValidateAsync()
    {
      var requestData = new ValidateSigninRequestData
      {
        MachineCode = VirtualUser.CurrentUser.MachineCode
      };

      // The request is built on the calling thread, so the machine code is read before the task
      // starts.
      var task = Task<UserEntity>.Factory.StartNew(obj =>
      {
        var requestData1 = obj as RequestData;
        var r = Get<UserEntity>(requestData1, false, null);

        return r;
      }, requestData);

      return task;
    }

    /// <summary>
    /// hasOK is cleared only by the error callback, which Get runs inside the same task before
    /// returning, so the continuation sees the final value. On success the reply's virtual user id
    /// is applied and the current user is cleared, raising logout events; callers receive the
    /// continuation, not the raw request task.
    /// </summary>
    public Task SignOut(Action<Exception> exceptionCallback = null)
    {
      var hasOK = true;

      var signoutTask = GetAsync<SignOutEntity>(
        new SignoutRequestData(), false,
        exception =>
        {
          hasOK = false;
          exceptionCallback?.Invoke(exception);
        });

      var continuedTask = signoutTask.ContinueWith(
        task =>
        {
          if (hasOK)
          {
            VirtualUser.CurrentUser.UpdateVirtualUser(task.Result.VirtualUserId);
            User.UserManager.Manager.User = null;
          }
        });

      return continuedTask;
    }

    public void SendInviteCode(string inviteCode)
    {
      var requestData = new InviteCodeRequestData
      {
        InviteCode = inviteCode
      };

      Send(requestData);
    }

    /// <summary>
    /// Yields null when the call fails, since Get returns default(long?).
    /// </summary>
    internal long? GetVirtualUserIdByMachineInfo(MachineInformation machineInfo)
    {
      var requestData = new GrantAccessRequestData
      {
        MachineInfo = machineInfo
      };

      Logger.Info($"Sending machine info {machineInfo}");

      var task = Get<long?>(requestData, false, null);

      return task;
    }
    #endregion

    /// <summary>
    /// The string reply becomes the task result, or null on any failure.
    /// </summary>
    internal Task<String> GetSingleSignOn(string accessToken, string url)
    {
      var request = new SingleSignOnRequestData
      {
        AccessToken = accessToken,
        TargetUrl = url
      };

      var task = GetAsync<String>(request);

      return task;
    }

    #region 文件上传下载相关操作
    /// <summary>
    /// Blocks on each service call in turn: a non-null id from the duplicate check is returned at
    /// once without uploading; otherwise an upload policy is fetched and the file is POSTed as
    /// multipart form data to the policy host. Returns the id parsed from the upload response, or
    /// null when no policy comes back or any step throws.
    /// </summary>
    internal long? UploadFile(string filePath, int bufferSize, Action<int> progressHandler)
    {
      var fileInfo = new FileInfo(filePath);
      // The hash is computed before any network call and keys both the duplicate check and the
      // policy request.
      var fileMd5 = fileInfo.Md5();
      var checkUp = CheckUpload(fileInfo.Name, fileMd5);
      var retVal = checkUp.Result;

      if (retVal != null)
      {
        // 已经上传过，不需要再上传，直接返回source file id
        return retVal;
      }

      var policy = GetUploadPolicy(fileInfo.Name, fileMd5).Result;

      if (policy != null)
      {
        try
        {
          Logger.Info($"Uploading:{fileInfo.Name}({fileMd5})");

          WebRequest request = WebRequest.Create(new Uri(policy.Host));
          request.Method = "POST";
          // Form fields come from the upload policy and the file part is added last; the
          // Content-Type below reads builder.Boundary so the header and body boundaries always
          // match.
          MultiPartFormDataBuilder builder = new MultiPartFormDataBuilder("BrimeVikFormBoundary568816b6b8e3bfd5dbb5f691f94f8")
            .AddForm("name", fileInfo.Name)
            .AddForm("key", policy.ObjectKey)
            .AddForm("policy", policy.Policy)
            .AddForm("OSSAccessKeyId", policy.AccessId)
            .AddForm("success_action_status", "200")
            .AddForm("callback", policy.CallbackBody)
            .AddForm("Expires", $"{policy.Expire}")
            .AddForm("Signature", policy.Signature)
            .AddFile(fileInfo.Name, fileInfo.FullName);
          request.ContentType = "multipart/form-data; boundary=" + builder.Boundary;

          using (var stream = builder.Build())
          {
            // The length must be set before GetRequestStream is called, so it is taken from the
            // built stream first.
            request.ContentLength = stream.Length;

            var requestStream = request.GetRequestStream();

            // 循环读取字节并将其发送
            stream.Seek(0, SeekOrigin.Begin);

            // The stream is rewound first in case Build left its position at the end; the copy
            // runs in bufferSize chunks and hands each progress value to progressHandler.
            stream.CopyTo(requestStream, bufferSize, total => { progressHandler?.Invoke(total); });

            // 关闭请求流
            requestStream.Close();
            stream.Close();
          }

          var response = request.GetResponse();
          var content = response.GetResponseStream().AsString();
          Logger.Info($"Response for {fileInfo.Name}({fileMd5}):{content}");
          // The raw response text is parsed by the shared handler with no request data, yielding
          // the source file id.
          var sourceFileId = ResponseHandler.HandleResponse<long?>(null, content);

          return sourceFileId;
        }
        catch (WebException wex)
        {
          Logger.Error(wex.ToString());
          // When the server sent an error body it is logged too; the method then falls through to
          // return null.
          var response = wex.Response;

          if (response != null)
          {
            Logger.Error(response.GetResponseStream()
              ?.AsString());
          }
        }
        catch (Exception ex)
        {
          Logger.Error(ex.ToString());
        }
      }

      return null;
    }

    /// <summary>
    /// Runs the whole blocking upload, including its waits on CheckUpload and GetUploadPolicy, on
    /// one task.
    /// </summary>
    internal Task<long?> UploadFileAsync(string filePath, int bufferSize, Action<Int32> progressHandler)
    {
      var task = Task<long?>.Factory.StartNew(() => UploadFile(filePath, bufferSize, progressHandler));

      return task;
    }
    #endregion

    /// <summary>
    /// A null id, which any failure also yields, makes UploadFile go on to request a policy.
    /// </summary>
    private Task<long?> CheckUpload(string fileName, string fileMd5)
    {
      var requestData = new UploadCheckRequestData
      {
        Name = fileName,
        Md5 = fileMd5
      };

      return GetAsync<long?>(requestData);
    }

    private Task<UploadPolicy> GetUploadPolicy(string fileName, string fileMd5)
    {
      var requestData = new UploadPolicyRequestData
      {
        Name = fileName,
        Md5 = fileMd5
      };

      return GetAsync<UploadPolicy>(requestData);
    }

    #region RFA文件相关操作

    /// <summary>
    /// A null id fails the Assert before any request is built; the version enum is sent as its
    /// integer value.
    /// </summary>
    internal Task<String> GetRfaDownloadAddress(long? rfaFileId, RevitVersion revitVersion)
    {
      Assert.NotNull(rfaFileId, nameof(rfaFileId));

      var requestData = new RfaFileDownloadRequestData(rfaFileId, (int)revitVersion);

      return GetAsync<String>(requestData);
    }

    /// <summary>
    /// Unlike GetRfaDownloadAddress, a null id is not checked here and goes into the request as is.
    /// </summary>
    internal Task<List<String>> GetRfaFamilyTypes(long? rfaFileId)
    {
      var requestData = new RfaFamilyTypeRequestData(rfaFileId);

      return GetAsync<List<String>>(requestData);
    }

    /// <summary>
    /// The caller's exception handler is passed through to GetAsync, so failures reach it as well
    /// as the log.
    /// </summary>
    internal Task<Boolean?> FavouriteRfa(long? rfaFileId, Action<Exception> exceptionHandler)
    {
      var requestData = new PrivateRfaFileFavouritesRequestData(rfaFileId);

      return GetAsync<Boolean?>(requestData, exceptionHandler: exceptionHandler);
    }

    internal Task<Boolean?> RenameRfa(long? rfaFileId, String newName)
    {
      var requestData = new PrivateRfaFileRenameRequestData(rfaFileId, newName);

      return GetAsync<Boolean?>(requestData);
    }

    internal Task<Boolean?> MoveCategory(long? rfaFileId, Int32? categoryId)
    {
      var requestData = new PrivateRfaFileMoveCategoryRequestData(rfaFileId, categoryId);

      return GetAsync<Boolean?>(requestData);
    }

    /// <summary>
    /// Batch overload: one request carries all ids and the single target category.
    /// </summary>
    internal Task<Boolean?> MoveCategory(List<long?> rfaFileIds, Int32? categoryId)
    {
      var requestData = new PrivateRfaFileBatchMoveCategoryRequestData
      {
        RfaFileIds = rfaFileIds,
        CategoryId = categoryId
      };

      return GetAsync<Boolean?>(requestData);
    }

    internal Task<Boolean?> DeleteRfa(long? rfaFileId)
    {
      var requestData = new PrivateRfaFileDeleteRequestData(rfaFileId);

      return GetAsync<Boolean?>(requestData);
    }

    /// <summary>
    /// ToList copies the sequence now, so later changes to the source do not alter the sent ids; a
    /// null sequence throws here, outside Get's error handling.
    /// </summary>
    internal Task<Boolean?> DeleteRfas(IEnumerable<long?> rfaIdCollection)
    {
      var requestData = new PrivateRfaFileBatchDeleteEndpoint
      {
        RfaFileIds = rfaIdCollection
          .ToList()
      };

      return GetAsync<Boolean?>(requestData);
    }
    #endregion

    #region 文件分类相关操作

    internal Task<CategoryCountCollectionEntity> GetPrivateCategoryTreeCount(RevitVersion revitVersion)
    {
      var requestData = new PrivateCategoryCountRequestData
      {
        RevitVersion = (int)revitVersion
      };

      return GetAsync<CategoryCountCollectionEntity>(requestData);
    }

    public Task<List<CategoryTreeNodeEntity>> GetPublicCategoryTree(RevitVersion revitVersion, int? rootId)
    {
      var requestData = new PublicCategoryRequestData
      {
        RevitVersion = (int)revitVersion,
        ParentId = rootId
      };

      return GetAsync<List<CategoryTreeNodeEntity>>(requestData);
    }

    #endregion

    #region 私有族文件操作

    /// <summary>
    /// categoryId -1 is sent as null, the same as passing null. With useCache false the cached
    /// entry for this request is removed before the fetch, whereas the public list uses the force
    /// flag instead.
    /// </summary>
    internal Task<RfaFilePrivateCollectionEntity> GetPrivateRfaFiles(
      RevitVersion revitVersion, int currentPage, int? categoryId, int pageCapacity = 30, bool useCache = true)
    {
      var requestDataTemp = new PrivateRfaFileListRequestData
      {
        RevitVersion = (int)revitVersion,
        CurrentPage = currentPage,
        CategoryId = categoryId == -1 ? null : categoryId,
        PageCapacity = pageCapacity
      };

      var requestData = (RequestData)requestDataTemp;

      if (!useCache)
      {
        CacheManager.Manager.RemoveCache(requestData);
      }

      return GetAsync<RfaFilePrivateCollectionEntity>(requestData);
    }

    #endregion

    #region 共享族相关操作

    /// <summary>
    /// Same -1 to null mapping; useCache false becomes force true on the client call rather than a
    /// cache removal.
    /// </summary>
    public Task<RfaFileCollectionEntity> GetPublicRfaFiles(
      RevitVersion revitVersion, int currentPage, int? categoryId, int pageCapacity = 30, bool useCache = true)
    {
      var requestDataTemp = new PublicRfaFileListRequestData
      {
        RevitVersion = (int)revitVersion,
        CurrentPage = currentPage,
        CategoryId = categoryId == -1 ? null : categoryId,
        PageCapacity = pageCapacity
      };

      var requestData = (RequestData)requestDataTemp;

      return GetAsync<RfaFileCollectionEntity>(requestData, force: !useCache);
    }

    /// <summary>
    /// isPrivate picks the request type; source is sent only with the public search and is ignored
    /// for private ones. Both map categoryId -1 to null and turn useCache false into force.
    /// </summary>
    public Task<RfaFileSearchCollectionEntity> GetSearchRfaFiles(
      RevitVersion revitVersion, int currentPage, int? categoryId, string keyword, string source,
      int pageCapacity = 30, bool isPrivate = false, bool useCache = true)
    {
      RequestData requestData;

      if (isPrivate)
      {
        var requestDataTemp = new PrivateRfaFileSearchRequestData
        {
          RevitVersion = (int)revitVersion,
          CurrentPage = currentPage,
          CategoryId = categoryId == -1 ? null : categoryId,
          Keyword = keyword,
          PageCapacity = pageCapacity,
        };

        requestData = requestDataTemp;
      }
      else
      {
        var requestDataTemp = new PublicRfaFileSearchRequestData
        {
          RevitVersion = (int)revitVersion,
          CurrentPage = currentPage,
          CategoryId = categoryId == -1 ? null : categoryId,
          Keyword = keyword,
          PageCapacity = pageCapacity,
          Source = source
        };

        requestData = requestDataTemp;
      }

      return GetAsync<RfaFileSearchCollectionEntity>(requestData, force: !useCache);
    }
    #endregion

    #region 更新操作
    /// <summary>
    /// Synchronous; a null version fails the Assert before any request, and service failures return
    /// null from Get.
    /// </summary>
    internal UpgradeEntity CheckUpgrade(string version)
    {
      Assert.NotNull(version, nameof(version));
      var requestData = new UpgradeRequestData
      {
        Version = version
      };

      return Get<UpgradeEntity>(requestData);
    }
    #endregion


    #region Misc

    internal Task<IEnumerable<RibbonCommand>> GetUICommands()
    {
      var requestData = new DynamicUIRequestData();

      return GetAsync<IEnumerable<RibbonCommand>>(requestData);
    }

    #endregion

    #region 入库

    internal Task<List<SourceFileProcessEntity>> CheckSourceFileStatus(long[] sourceFileIds)
    {
      var requestData = new RfaSourceFileProcessStatusRequestData
      {
        SourceFileIds = sourceFileIds
      };

      var processStatus = GetAsync<List<SourceFileProcessEntity>>(requestData);

      return processStatus;
    }

    #endregion

    #region 反馈

    /// <summary>
    /// Feedback.Create wraps the type and content; Send blocks until the reply and, with no handler
    /// given, failures only reach the log.
    /// </summary>
    internal void Feedback(FeedbackType type, object content)
    {
      var feedbackData = new FeedbackRequestData
      {
        Feedback = Entities.Request.Feedback.Create(type, content)
      };

      Send(feedbackData);
    }

    /// <summary>
    /// The task from SendAsync is dropped, so callers cannot await completion and errors surface
    /// only in the log.
    /// </summary>
    internal void FeedbackAsync(FeedbackType type, object content)
    {
      var feedbackData = new FeedbackRequestData
      {
        Feedback = Entities.Request.Feedback.Create(type, content)
      };

      SendAsync(feedbackData);
    }

    #endregion
  }
}
